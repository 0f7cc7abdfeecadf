/*
 * Tests a trade run from start to warehouse against the game harness. OdunAlGeriDon starts a game
 * with 100 money, sends the first truck on a trade run, buys wood at its first goods point and
 * drives back to the park spot, where the store button shows. The tests then store, discard or
 * reload, checking results through the PlayerPrefs slots of the truck and the warehouse.
 */
using System.Collections.Generic;
using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J19: a trade run: buy goods at a goods point into the truck, then at the company stock them in the warehouse or discard them.</summary>
	public class TicaretTesti : OyunTesti
	{
		/// <summary>
		/// Counts how many of truck slots tasitDepokamyon10 to tasitDepokamyon13 hold ad; after
		/// buying two wood this gives 2.
		/// </summary>
		static int TasittaKac(string ad) { return Enumerable.Range(0, 4).Count(i => PlayerPrefs.GetString("tasitDepokamyon1" + i) == ad); }

		// Trade run with the first truck: buy adet wood, drive back to the park spot.
		Oyun OdunAlGeriDon(int adet)
		{
			Oyun oyun = OgreticiBitmisBaslat(100);
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			Dokun(oyun, "karakter_sofor");
			Dokun(oyun, "kamyon1");
			Dokun(oyun, "dikbuyuk_ticaret");
			Assert.True(oyun.Gui.ticaretOyunu);
			Dokun(oyun, dil.b["en_tamam"]);
			Vector3 park = oyun.Gen.tasitObj.position;
			Sur(oyun, guiScr.ticaretObjeler["odun"][0]);
			Assert.Equal("ticaretobje", oyun.Gui.miniPanelIslem);
			for (int i = 0; i < adet; i++) Dokun(oyun, "but_yesil_arti");
			Dokun(oyun, dil.b["en_onayla"]);
			oyun.Bekle(3);
			// Each unit costs 10 here, so buying 2 leaves 100 - 2 * 10 = 80.
			Assert.Equal(100 - adet * 10, oyun.Gui.para);                // half the price of 20
			Assert.Equal(adet, TasittaKac("odun"));
			// Each bought unit is also spawned as a child named odun(Clone) under anaBody/ticaret,
			// one per unit.
			Assert.Equal(Enumerable.Repeat("odun(Clone)", adet), oyun.Gen.tasitObj.Find("anaBody/ticaret").Cast<Transform>().Select(t => t.name));
			Sur(oyun, park);
			// Reaching the park spot removes the vehicle, so tasitObj becomes null before the
			// store step.
			Assert.True(oyun.Gen.tasitObj == null);
			Assert.True(Ekranda(dil.b["en_depola"]));
			return oyun;
		}

		[Fact]
		public void AlinanMalDepoyaKonurYenidenBaslayincaKalir()
		{
			Oyun oyun = OdunAlGeriDon(2);
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_depola"]);
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_depola"]);
			oyun.Bekle(3);
			Assert.Equal(2, DepodaKac("odun"));
			Assert.Equal(0, TasittaKac("odun"));

			// A fresh start reads the save back, so wood still listed in the warehouse proves it
			// persisted.
			oyun = Baslat();
			Dokun(oyun, "karakter_depocu");
			Dokun(oyun, "but_beyaz_depo");
			Assert.True(Ekranda("odun"));
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		[Fact]
		public void GemiSuyollaMalaGidipDepolar()
		{
			Oyun oyun = GemiyleYolaCik("dikbuyuk_ticaret", 100);
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			Vector3 park = oyun.Gen.tasitObj.position, yun = guiScr.ticaretObjeler["yun"][1];
			// Straight legs keep the ship on water: up the channel at x 36, across at the wool
			// point's z, then onto it.
			Sur(oyun, new List<Vector3> { new Vector3(36, 0, 40), new Vector3(36, 0, yun.z), yun });   // up the channel, across the bay, into the waterway
			Assert.Equal("ticaretobje", oyun.Gui.miniPanelIslem);
			Dokun(oyun, "but_yesil_arti");
			Dokun(oyun, dil.b["en_onayla"]);
			oyun.Bekle(3);
			Assert.Equal(95, oyun.Gui.para);   // half the price of 10
			Sur(oyun, new List<Vector3> { new Vector3(36, 0, yun.z), new Vector3(36, 0, 41), park });
			Assert.True(oyun.Gen.tasitObj == null);
			Dokun(oyun, dil.b["en_depola"]);
			oyun.Bekle(3);
			Assert.Equal(1, DepodaKac("yun"));
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		[Fact]
		public void TasittakiTekMalAtilincaKalanlarListelenir()
		{
			Oyun oyun = YukluKamyonaDokun("odun", "pamuk", "pamuk");   // one wood, then two cotton
			GuiDrawing at = GUI.Drawings.First(c => c.Texture == "but_kirmizi_carpi");   // the wood's, listed first
			oyun.Dokun(at.Rect.center.x / Screen.width, at.Rect.center.y / Screen.height);
			Assert.Equal(0, TasittaKac("odun"));
			Assert.Equal(2, TasittaKac("pamuk"));
			Assert.True(Ekranda("pamuk") && Ekranda("x2") && !Ekranda("odun"));
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		[Fact]
		public void MalAtilabilirDoluDepoKabulEtmez()
		{
			// Filling depoObjeler0 to depoObjeler19 leaves no free warehouse slot, so storing is
			// refused.
			for (int i = 0; i < 20; i++) PlayerPrefs.SetString("depoObjeler" + i, "pamuk");
			Oyun oyun = OdunAlGeriDon(2);
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_depola"]);
			Assert.True(Ekranda(oyun.Gui.GetComponent<dilScr>().m["en_depo_dolu"]));
			Assert.Equal(0, DepodaKac("odun"));
			Assert.Equal(2, TasittaKac("odun"));

			// Discarding removes only one unit from the truck and adds nothing to the warehouse.
			Dokun(oyun, "but_kirmizi_carpi");
			Assert.Equal(1, TasittaKac("odun"));
			Assert.Equal(0, DepodaKac("odun"));
		}
	}
}
