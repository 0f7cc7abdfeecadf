using System;
using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J17: repair at the mechanic (the free kick for kamyon1, then a part from the warehouse), and found items on traffic cars.</summary>
	public class TamirTesti : OyunTesti
	{
		[Fact]
		public void UstaTekmeVeParcaylaTamirEder()
		{
			PlayerPrefs.SetString("depoObjeler0", "tamirkamyon1");
			PlayerPrefs.SetFloat("tamirderecederecekamyon1", 0);   // as a wreck leaves it
			Oyun oyun = OgreticiBitmisBaslat();
			Dokun(oyun, "karakter_sismanusta");

			Dokun(oyun, "ana_tekme");                             // the free kick, kamyon1 only
			Assert.Equal(0.2f, PlayerPrefs.GetFloat("tamirderecederecekamyon1"), 3);

			Dokun(oyun, "tamirarka");                             // the part from the warehouse
			Assert.Equal(0.4f, PlayerPrefs.GetFloat("tamirderecederecekamyon1"), 3);
			Assert.Equal(0, DepodaKac("tamirkamyon1"));
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		[Fact]
		public void YipranmisKamyonIcinTamirIpucuSecilenDilde()
		{
			// The player picked German; kamyon1 is worn to 0.4 and has goods on board, so its tap
			// opens the unload panel while the driver's panel slides out with its hint.
			PlayerPrefs.SetString("kayitlidil", "en");
			PlayerPrefs.SetString("secilendil", "de");
			PlayerPrefs.SetFloat("tamirderecederecekamyon1", 0.4f);
			Oyun oyun = YukluKamyonaDokun("odun");
			string ipucu = oyun.Gui.GetComponent<dilScr>().k["de_tasit_tamir_gerekli"];
			Assert.True(Ekranda(ipucu));
			Assert.Contains("reparieren", ipucu);
		}

		// Waits until a found item's icon, moving with its car, is drawn clear of the screen's edges and the bars.
		static GuiDrawing GorunurBekle(Oyun oyun, string doku)
		{
			GuiDrawing c = null;
			for (int i = 0; i < 60 && c == null; i++)
			{
				oyun.Bekle(0.5f);
				c = GUI.Drawings.LastOrDefault(d => d.Texture == doku && d.Rect.center.y > 0.15f * Screen.height && d.Rect.center.y < 0.85f * Screen.height && d.Rect.center.x > 0.05f * Screen.width && d.Rect.center.x < 0.95f * Screen.width);
			}
			Assert.True(c != null, "the found item on a car: " + doku);
			return c;
		}

		[Fact]
		public void TrafiktekiBulunanlarDokununcaAlinir()
		{
			// A part as its finder leaves it; the key comes from its finder on this fresh save.
			PlayerPrefs.SetString("tamirobjebulunan", "kamyon2");
			Oyun oyun = OgreticiBitmisBaslat(0, 20);
			oyun.Bekle(5);
			Assert.True(GameObject.Find("OtomobilGenel").transform.childCount > 0, "traffic");

			// The part rides on its car: tap it once the car has brought it into view.
			GuiDrawing parca = GorunurBekle(oyun, "tamirkamyon2");
			oyun.Dokun(parca.Rect.center.x / Screen.width, parca.Rect.center.y / Screen.height);
			oyun.Bekle(3);
			Assert.Equal(1, DepodaKac("tamirkamyon2"));
			Assert.Equal(string.Empty, PlayerPrefs.GetString("tamirobjebulunan"));
			Assert.False(Ekranda("tamirkamyon2"));

			// The key finder wants its car more than 7 from the camera: pan away to the south-east.
			for (int i = 0; i < 2; i++) { oyun.Bas(0.8f, 0.8f); oyun.Cek(0.5f, 0.5f); oyun.Cek(0.2f, 0.2f); oyun.Birak(); }
			for (int i = 0; i < 40 && PlayerPrefs.GetInt("anahtarobjebulunan") == 0; i++)
			{
				oyun.Bekle(1);
				// A lost draw waits an hour on the clock: let it pass.
				if (PlayerPrefs.GetString("anahtarobjebulzaman") != string.Empty && PlayerPrefs.GetInt("anahtarobjebulunan") == 0)
					PlayerPrefs.SetString("anahtarobjebulzaman", DateTime.Now.AddHours(-2).ToString());
			}
			Assert.Equal(1, PlayerPrefs.GetInt("anahtarobjebulunan"));

			for (int i = 0; i < 2; i++) { oyun.Bas(0.2f, 0.2f); oyun.Cek(0.5f, 0.5f); oyun.Cek(0.8f, 0.8f); oyun.Birak(); }
			GuiDrawing anahtar = GorunurBekle(oyun, "ana_anahtar");
			oyun.Dokun(anahtar.Rect.center.x / Screen.width, anahtar.Rect.center.y / Screen.height);
			oyun.Bekle(3);
			Assert.Equal(21, oyun.Gui.anahtar);
			Assert.Equal(0, PlayerPrefs.GetInt("anahtarobjebulunan"));
		}
	}
}
