using System;
using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J2: the tutorial's steps 0..20 end in ogretici 100, by taps and drags through the start.</summary>
	public class OgreticiTesti : OyunTesti
	{
		Oyun oyun;

		void Adim(int beklenen) { Assert.Equal(beklenen, PlayerPrefs.GetInt("ogretici")); }

		[Fact]
		public void OgreticiSonunaKadarGider()
		{
			oyun = Baslat();
			oyun.Dokun(0.5f, 0.61f); Adim(1);          // "start"
			oyun.Dokun(0.48f, 0.42f); Adim(2);         // the driver
			oyun.Dokun(0.59f, 0.36f); Adim(3);         // the free first truck's spot
			oyun.Dokun(0.72f, 0.90f); Adim(4);         // buy
			oyun.Dokun(0.58f, 0.84f); oyun.Bekle(2); Adim(5);
			Assert.Equal(1, PlayerPrefs.GetInt("tasitalinankamyon"));
			oyun.Dokun(0.59f, 0.36f); Adim(6);         // the truck
			oyun.Dokun(0.38f, 0.6f); oyun.Bekle(3); Adim(7);   // cargo
			oyun.Dokun(0.5f, 0.9f); Adim(8);           // close the map

			// Step 8's swipe: forward, right, left on the drag joystick.
			oyun.Bas(0.75f, 0.6f); oyun.Cek(0.75f, 0.45f); oyun.Bekle(0.5f);
			Assert.True(oyun.Gui.tmDeltaOran.y < -0.2f);
			Assert.True(oyun.Gen.tasitScrD.tasitGuc > 0);
			oyun.Cek(0.9f, 0.6f); oyun.Cek(0.6f, 0.6f); oyun.Birak();

			Sur(oyun, new Vector3(27.874f, 0, 42.574f)); Adim(9);      // the pickup zone
			oyun.Dokun(0.5f, 0.74f); oyun.Bekle(7);    // confirm: the forklift loads the cargo
			Adim(11);
			oyun.Dokun(0.5f, 0.9f); Adim(12);
			Sur(oyun, new Vector3(29.5f, 0, 44.45f)); Adim(14);        // the destination

			// The unloading wait runs on the clock: let it pass.
			PlayerPrefs.SetString("gorevkamyon1bitirzaman", DateTime.Now.AddHours(-1).ToString());
			oyun.Bekle(1);
			oyun.Dokun(0.58f, 0.84f); oyun.Bekle(4); Adim(15);   // finish
			oyun.Dokun(0.58f, 0.84f); Adim(16);                  // the forklift unloads
			oyun.Bekle(16); Adim(17);
			oyun.Dokun(0.58f, 0.84f); oyun.Bekle(8); Adim(19);   // get the profit
			Assert.Equal(10, oyun.Gui.para);
			Assert.Equal(100, oyun.Gui.seviyeOran);
			// DONE, once the walking depocu's icon is not over it.
			Vector2 tamam = new Vector2(0.5f * Screen.width, 0.61f * Screen.height);
			for (int i = 0; i < 300 && GUI.Drawings.Any(d => d.Texture != null && d.Texture.StartsWith("karakter_") && d.Rect.Contains(tamam)); i++) oyun.Kare();
			oyun.Dokun(0.5f, 0.61f); Adim(20);

			// Step 20: back at the truck's spot it asks for a drag on the ground, then a zoom with two fingers.
			oyun.Bekle(2);
			Assert.True(Ekranda("parmak2") && !Ekranda("parmak_acik1"), "the drag hint first");
			Vector3 once = oyun.Gen.transform.position;
			oyun.Bas(0.5f, 0.5f); oyun.Cek(0.3f, 0.5f); oyun.Cek(0.1f, 0.5f); oyun.Birak();
			Assert.True(Vector3.Distance(once, oyun.Gen.transform.position) > 0.8f);
			Assert.True(Ekranda("parmak_acik1"), "then the zoom hint");
			oyun.Tus(KeyCode.E);
			oyun.Bas(0.7f, 0.5f); oyun.Cek(0.8f, 0.5f); oyun.Cek(0.9f, 0.5f); oyun.Birak();
			Adim(100);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}
	}
}
