using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J13: the map opens and closes with the region icons; the company camera pans, turns and zooms within its bounds.</summary>
	public class HaritaKameraTesti : OyunTesti
	{
		[Fact]
		public void HaritaAcilirKapanirBolgelerGorunur()
		{
			Oyun oyun = OgreticiBitmisBaslat();
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			Dokun(oyun, "karakter_sofor");
			Dokun(oyun, "kamyon1");
			Dokun(oyun, "dikbuyuk_kargo");
			Assert.True(oyun.Gen.haritaAcDurum);
			for (int b = 2; b <= 6; b++) Assert.True(Ekranda("b" + b));
			Dokun(oyun, dil.b["en_tamam"]);
			Assert.False(oyun.Gen.haritaAcDurum);
			Assert.False(Ekranda("b2"));

			Dokun(oyun, "but_beyaz_kare_dunya");
			Assert.True(oyun.Gen.haritaAcDurum);
			Assert.True(Ekranda("b2"));
			Assert.Equal("dur", oyun.Gen.tasitScrD.hareketDurum);
			Dokun(oyun, "but_beyaz_kare_dunya");
			Assert.False(oyun.Gen.haritaAcDurum);
			Assert.Equal("oyunda", oyun.Gen.tasitScrD.hareketDurum);
		}

		[Fact]
		public void SirketKamerasiSinirlarIcindeKayarDonerYaklasir()
		{
			Oyun oyun = OgreticiBitmisBaslat();
			Transform kamera = Camera.main.transform;

			// A flick coasts: after the release the rig keeps moving, ever slower.
			oyun.Bas(0.5f, 0.5f); oyun.Cek(0.45f, 0.5f); oyun.Birak(0.35f, 0.5f);
			Vector3 a = oyun.Gen.transform.position; oyun.Kare();
			Vector3 b = oyun.Gen.transform.position; oyun.Kare();
			float adim1 = Vector3.Distance(a, b), adim2 = Vector3.Distance(b, oyun.Gen.transform.position);
			Assert.True(adim1 > adim2 && adim2 > 0.001f, adim1 + " " + adim2);

			// A long drag pans, and the rig springs back inside x 29..36, z 37..43.
			oyun.Bas(0.9f, 0.5f);
			for (int i = 0; i < 8; i++) { oyun.Cek(0.1f, 0.5f); oyun.Birak(); oyun.Bas(0.9f, 0.5f); }
			oyun.Birak();
			oyun.Bekle(3);
			Vector3 p = oyun.Gen.transform.position;
			Assert.True(p.x <= 36.01f && p.x >= 29 && p.z <= 43.01f && p.z >= 37, p.ToString());
			Assert.True(p.x > 33, "the drag moved the rig: " + p);

			// Two fingers: turning one around the other turns the rig; spreading them moves the
			// camera in and pinching moves it out, and released it eases back within -4..-1.5.
			oyun.Tus(KeyCode.E);
			float yon = oyun.Gen.transform.eulerAngles.y;
			oyun.Bas(0.7f, 0.5f); oyun.Cek(0.6f, 0.3f); oyun.Cek(0.5f, 0.25f); oyun.Birak();
			float fark = AciFarki(yon, oyun.Gen.transform.eulerAngles.y);
			Assert.True(Mathf.Abs(fark) > 20, fark.ToString());
			float z = kamera.localPosition.z;
			oyun.Bas(0.5f, 0.25f); oyun.Cek(0.7f, 0.05f);
			Assert.True(kamera.localPosition.z > z + 2, z + " " + kamera.localPosition);   // in, past the near limit
			oyun.Birak();
			oyun.Bekle(2);
			Assert.InRange(kamera.localPosition.z, -1.51f, -1.49f);
			oyun.Bas(0.7f, 0.05f); oyun.Cek(0.4f, 0.45f);
			Assert.True(kamera.localPosition.z < -4.2f, kamera.localPosition.ToString());   // out, past the far limit
			oyun.Birak();
			oyun.Bekle(2);
			Assert.InRange(kamera.localPosition.z, -4.01f, -3.99f);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}
	}
}
