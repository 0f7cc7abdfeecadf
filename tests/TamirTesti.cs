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
		public void TrafiktekiBulunanlarDokununcaAlinir()
		{
			// A part as its finder leaves it; the key comes from its finder on this fresh save.
			PlayerPrefs.SetString("tamirobjebulunan", "kamyon2");
			Oyun oyun = OgreticiBitmisBaslat(0, 20);
			oyun.Bekle(5);
			Assert.True(GameObject.Find("OtomobilGenel").transform.childCount > 0, "traffic");

			Dokun(oyun, "tamirkamyon2");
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
			GuiDrawing anahtar = null;
			for (int i = 0; i < 60 && anahtar == null; i++)
			{
				oyun.Bekle(0.5f);
				anahtar = GUI.Drawings.LastOrDefault(c => c.Texture == "ana_anahtar" && c.Rect.center.y > 10 && c.Rect.center.y < Screen.height && c.Rect.center.x > 0 && c.Rect.center.x < Screen.width);
			}
			Assert.True(anahtar != null, "the found key on a car");
			oyun.Dokun(anahtar.Rect.center.x / Screen.width, anahtar.Rect.center.y / Screen.height);
			oyun.Bekle(3);
			Assert.Equal(21, oyun.Gui.anahtar);
			Assert.Equal(0, PlayerPrefs.GetInt("anahtarobjebulunan"));
		}
	}
}
