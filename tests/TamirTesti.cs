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
			Oyun oyun = OgreticiBitmisBaslat();
			PlayerPrefs.SetFloat("tamirderecederecekamyon1", 0);   // as a wreck leaves it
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
			// As the finders leave them once their time has come: a part and a key on two cars.
			PlayerPrefs.SetString("tamirobjebulunan", "kamyon2");
			PlayerPrefs.SetInt("anahtarobjebulunan", 1);
			Oyun oyun = OgreticiBitmisBaslat(0, 20);
			oyun.Bekle(5);
			Assert.True(GameObject.Find("OtomobilGenel").transform.childCount > 0, "traffic");

			Dokun(oyun, "tamirkamyon2");
			oyun.Bekle(3);
			Assert.Equal(1, DepodaKac("tamirkamyon2"));
			Assert.Equal(string.Empty, PlayerPrefs.GetString("tamirobjebulunan"));
			Assert.False(Ekranda("tamirkamyon2"));

			GuiDrawing anahtar = GUI.Drawings.Last(c => c.Texture == "ana_anahtar" && c.Rect.center.y > 10);
			oyun.Dokun(anahtar.Rect.center.x / Screen.width, anahtar.Rect.center.y / Screen.height);
			oyun.Bekle(3);
			Assert.Equal(21, oyun.Gui.anahtar);
			Assert.Equal(0, PlayerPrefs.GetInt("anahtarobjebulunan"));
		}
	}
}
