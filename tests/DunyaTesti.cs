using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>The world's own scripts in their scenes: the map tile (J23), the menu backdrop (J24), the company characters (J25) and small effects (J26).</summary>
	public class DunyaTesti : OyunTesti
	{
		[Fact]
		public void HaritaKaresiKurulur()
		{
			// The map tile is built through the "haritaUret" entry, which must return 0.
			Assert.Equal(0, Program.Main(new[] { "haritaUret" }));
			Renderer kare = GameObject.Find("harita").GetComponent<Renderer>();
			Mesh mesh = kare.GetComponent<MeshFilter>().mesh;
			Assert.Equal(4, mesh.vertices.Length);
			// One quad: two triangles over four corners that share the 1–3 edge.
			Assert.Equal(new[] { 0, 1, 3, 1, 2, 3 }, mesh.triangles);
			Assert.Equal(4, mesh.tangents.Length);
			Texture2D toprak = (Texture2D)kare.materials[0].GetTexture("_ToprakM");
			Assert.Equal(128, toprak.width);
			// A flat texture would have a single alpha; more than 100 distinct values show that it
			// is generated.
			Assert.True(toprak.GetPixels().Select(c => c.a).Distinct().Count() > 100, "the soil comes from noise");
			Assert.NotNull(kare.materials[0].GetTexture("_Renk"));
			Assert.Equal(TextureWrapMode.Clamp, ((Texture2D)kare.materials[1].GetTexture("_DenizM")).wrapMode);
			Transform yol = kare.transform.Cast<Transform>().First(t => t.name == "yolcizgi");
			Assert.Equal(9, yol.gameObject.layer);
			Assert.True(yol.GetComponent<MeshFilter>().mesh.vertices.Length == 6);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		// A truck's job waiting for its cargo to be unloaded, as the carrier minibus leaves it.
		static void BekleyenIs()
		{
			PlayerPrefs.SetInt("gorevkamyon1bekle", 1);
			PlayerPrefs.SetFloat("gorevkamyon1pozx", 27.8f); PlayerPrefs.SetFloat("gorevkamyon1pozz", 42.5f);
			PlayerPrefs.SetFloat("gorevkamyon1bitirpozx", 29.5f); PlayerPrefs.SetFloat("gorevkamyon1bitirpozz", 44.45f);
			PlayerPrefs.SetString("gorevkamyon1icon", "koli1");
			PlayerPrefs.SetInt("gorevkamyon1kargoSeviye", 1); PlayerPrefs.SetInt("gorevkamyon1kargoKalite", 1);
			PlayerPrefs.SetFloat("gorevkamyon1sure", 1);
			PlayerPrefs.SetString("gorevkamyon1tasimazaman", System.DateTime.Now.ToString());
			PlayerPrefs.SetString("gorevkamyon1bitirzaman", System.DateTime.Now.ToString());
		}

		[Fact]
		public void KarakterlerYururGozKirparTasiyiciTasir()
		{
			BekleyenIs();
			Oyun oyun = OgreticiBitmisBaslat();
			Transform depocu = GameObject.Find("HaritaGen/Merkez_Objeler/Karakterler/depocu").transform;
			Vector3[] volta = depocu.GetComponent<karakterScr>().voltaPoz;
			Renderer kafa = GameObject.Find("HaritaGen/Merkez_Objeler/Karakterler/sofor/sofor_kafa").GetComponent<Renderer>();
			float enAz = float.MaxValue, enCok = 0;
			bool acik = false, kapali = false;
			// The depocu can idle a while between walks: watch until it has walked and the driver blinked.
			for (int i = 0; i < 3600 && !(enCok - enAz > 0.3f && acik && kapali); i++)
			{
				oyun.Kare();
				float x = depocu.position.x;
				enAz = Mathf.Min(enAz, x); enCok = Mathf.Max(enCok, x);
				acik |= kafa.material.mainTexture.name == "sofor_kafa";
				kapali |= kafa.material.mainTexture.name == "sofor_kafa_gKapat";
			}
			Assert.True(enCok - enAz > 0.3f, "the depocu walks");
			// The walk stays between its two turning points, volta[1].x the lower and volta[0].x
			// the upper, with 0.15 of slack past each.
			Assert.InRange(enAz, volta[1].x - 0.15f, volta[0].x);
			Assert.InRange(enCok, volta[1].x, volta[0].x + 0.15f);
			Assert.True(acik && kapali, "the driver blinks");

			// The waiting job's preview: the carrier walks from the cargo to the truck and back.
			Dokun(oyun, "karakter_sofor");
			Dokun(oyun, "kamyon1");
			Transform tasiyici = GameObject.Find("Efektler/objeAna/objeMerkez/tasiyici").transform;
			float uzak = 0, yakin = float.MaxValue;
			for (int i = 0; i < 300; i++)
			{
				oyun.Kare();
				// Distance to the local point (1.75, 0, 0). The carrier must come within 0.05 of
				// it and also go more than 1.3 away.
				float d = Vector3.Distance(tasiyici.localPosition, new Vector3(1.75f, 0, 0));
				uzak = Mathf.Max(uzak, d); yakin = Mathf.Min(yakin, d);
			}
			Assert.True(yakin < 0.05f && uzak > 1.3f, "the carrier goes both ways");
			Assert.True(GameObject.Find("Efektler/objeAna/objeMerkez").GetComponent<objeGosterMerkezScr>().sabitle);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		[Fact]
		public void KucukEfektler()
		{
			PlayerPrefs.SetInt("ogretici", 100);
			// One ship is owned, so GemiSec has a ship to pick.
			PlayerPrefs.SetInt("tasitalinangemi", 1);
			PlayerPrefs.SetFloat("tamirderecederecegemi1", 1);
			Oyun oyun = new Oyun();
			// The ambient sound object appears only after some frames, so wait up to 3600.
			for (int i = 0; i < 3600 && GameObject.Find("Efektler/ortamSes") == null; i++) oyun.Kare();
			AudioSource ses = GameObject.Find("Efektler/ortamSes").GetComponent<AudioSource>();
			Assert.False(ses.enabled);
			// The sound starts disabled and is enabled after its delay; 4.1 seconds leaves a
			// margin.
			oyun.Bekle(4.1f);
			Assert.True(ses.enabled, "the sound starts after its delay");
			oyun.Yukle();

			// The chosen ship's preview spins.
			GemiSec(oyun);
			Transform merkez = GameObject.Find("Efektler/objeAna/objeMerkez").transform;
			float aci = merkez.eulerAngles.y;
			oyun.Bekle(1);
			// About 30 degrees a second. Adding 360 and then taking % 360 keeps a turn across 0
			// positive: going from 350 to 20 gives (20 - 350 + 360) % 360 = 30.
			Assert.InRange((merkez.eulerAngles.y - aci + 360) % 360, 29, 31);

			// Under way on the water, the ship leaves wake rings that widen, fade and remove themselves.
			Dokun(oyun, "dikbuyuk_kargo");
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_tamam"]);
			oyun.Dokun(0.5f, 0.3f);
			// The drag is held until a wake ring exists, then released.
			oyun.Bas(0.75f, 0.6f); oyun.Cek(0.75f, 0.45f);
			suarkaScr halka = null;
			for (int i = 0; i < 300 && halka == null; i++) { oyun.Kare(); halka = Object.FindObjectOfType<suarkaScr>(); }
			oyun.Birak();
			Assert.True(halka != null, "a wake behind the ship");
			Renderer r = halka.GetComponent<Renderer>();
			float saydamEnCok = 0;
			// Unity's bool check on halka turns false once the ring is destroyed, which ends the
			// loop; _Saydam is read only while the ring still lives.
			for (int i = 0; i < 900 && halka; i++) { oyun.Kare(); if (halka) saydamEnCok = Mathf.Max(saydamEnCok, r.material.GetFloat("_Saydam")); }
			Assert.False(halka, "the ring is gone");
			Assert.True(saydamEnCok > 0.9f);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		[Fact]
		public void MenuArkaplaniKayar()
		{
			Oyun oyun = new Oyun();
			oyun.Kare();
			GameObject nesne = GameObject.Find("nesne1");
			Transform kamyon = GameObject.Find("menuKamyon").transform, arka = GameObject.Find("MenuArkaplan/arka").transform;
			Vector3 once = nesne.transform.position, kamyonOnce = kamyon.position;
			float arkaOnce = arka.eulerAngles.y;
			Assert.True(nesne.transform.childCount >= 8, "buildings, hills, trees and roads");
			Assert.Contains(nesne.GetComponentsInChildren<Transform>(), t => t.name == "yolGenel");
			// Three more frames must move all three: the landscape toward +x, the truck toward -z,
			// and the backdrop's rotation.
			oyun.Kare(); oyun.Kare(); oyun.Kare();
			Assert.True(nesne.transform.position.x > once.x, "the landscape slides");
			Assert.True(kamyon.position.z < kamyonOnce.z, "the menu truck sways");
			Assert.NotEqual(arkaOnce, arka.eulerAngles.y);
		}
	}
}
