using System;
using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J20: the depocu's orders (sell, remove, skip the wait) and the warehouse (stock list, discard, upgrade).</summary>
	public class DepoTesti : OyunTesti
	{
		/// <summary>
		/// Minutes left on slot sira's wait, read from the stored end time; this goes negative once
		/// the time has passed.
		/// </summary>
		static double KalanDakika(int sira)
		{
			return (DateTime.Parse(PlayerPrefs.GetString("ticaretSatisSure" + sira)) - DateTime.Now).TotalMinutes;
		}

		[Fact]
		public void SiparisSatilirSilinirBeklemeAnahtarlaGecilir()
		{
			// Six orders of 2 units each; with only two wood stored, the first order is the one
			// that can be sold.
			string[] siparis = { "odun", "demir", "boya", "yun", "pamuk", "tahta" };
			for (int i = 0; i < 6; i++) { PlayerPrefs.SetString("ticaretSatis" + i, siparis[i]); PlayerPrefs.SetInt("ticaretSatisSay" + i, 2); }
			PlayerPrefs.SetString("depoObjeler0", "odun");
			PlayerPrefs.SetString("depoObjeler1", "odun");
			Oyun oyun = OgreticiBitmisBaslat(0, 20);
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			Dokun(oyun, "karakter_depocu");

			GuiDrawing sat = GUI.Drawings.First(c => c.Text == dil.b["en_sat"]);   // the first order: 2 wood
			oyun.Dokun(sat.Rect.center.x / Screen.width, sat.Rect.center.y / Screen.height);
			oyun.Bekle(4);
			Assert.Equal(40, oyun.Gui.para);                                      // 2 x 20, the full price
			Assert.Equal(0, DepodaKac("odun"));
			// Selling starts a 30-minute wait on that slot; the range allows for the time elapsed
			// since.
			Assert.InRange(KalanDakika(0), 29, 30);

			Dokun(oyun, dil.b["en_gec"]);                                        // 30 minutes: 4 keys
			oyun.Bekle(4);
			Assert.Equal(16, oyun.Gui.anahtar);
			// Skipping clears the stored end time.
			Assert.Equal(string.Empty, PlayerPrefs.GetString("ticaretSatisSure0"));

			// The second red cross in reading order. Removing an order puts its slot on a
			// 15-minute wait, here slot 1.
			GuiDrawing sil = GUI.Drawings.Where(c => c.Texture == "but_kirmizi_carpi").OrderBy(c => c.Rect.y).ThenBy(c => c.Rect.x).ElementAt(1);
			oyun.Dokun(sil.Rect.center.x / Screen.width, sil.Rect.center.y / Screen.height);
			Assert.InRange(KalanDakika(1), 14, 15);
			Assert.True(Ekranda(dil.b["en_gec"]));
		}

		[Fact]
		public void DepoListelenirAtilirYukseltilir()
		{
			PlayerPrefs.SetString("depoObjeler0", "pamuk");
			PlayerPrefs.SetString("depoObjeler1", "odun");
			PlayerPrefs.SetString("depoObjeler2", "odun");
			Oyun oyun = OgreticiBitmisBaslat(1000, 20);
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			Dokun(oyun, "karakter_depocu");
			Dokun(oyun, "but_beyaz_depo");
			// Three items against a capacity of 20; the two wood are grouped as x2.
			Assert.True(Ekranda("odun") && Ekranda("pamuk") && Ekranda("x2") && Ekranda("3/20"));

			GuiDrawing at = GUI.Drawings.First(c => c.Texture == "but_kirmizi_carpi");   // the cotton, listed first
			oyun.Dokun(at.Rect.center.x / Screen.width, at.Rect.center.y / Screen.height);
			Assert.Equal(0, DepodaKac("pamuk"));
			Assert.Equal(2, DepodaKac("odun"));

			// Two taps on upgrade. It costs 500 of the 1000 and lifts capacity from 20 to 30.
			Dokun(oyun, dil.b["en_yukselt"]);
			Dokun(oyun, dil.b["en_yukselt"]);
			oyun.Bekle(4);
			Assert.Equal(500, oyun.Gui.para);
			Assert.Equal(30, PlayerPrefs.GetInt("depoalinan"));
			Assert.True(Ekranda("2/30"));
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}
	}
}
