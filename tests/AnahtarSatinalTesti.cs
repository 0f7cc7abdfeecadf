using Baslangic;
using OnePF;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J7: a key pack tapped in the key shop goes through the billing stand-in, which answers unpaid.</summary>
	public class AnahtarSatinalTesti : OyunTesti
	{
		[Fact]
		public void OdenmemisSatisAnahtarVermezOdenmisVerir()
		{
			Oyun oyun = OgreticiBitmisBaslat(anahtar: 20);
			Dokun(oyun, "karakter_muhasebeci");
			Dokun(oyun, "but_beyaz_anahtar");
			Assert.True(Ekranda(oyun.Gui.anahtarfiyat[0]) && oyun.Gui.anahtarfiyat[0] != "$", "the store's price");
			try
			{
				Dokun(oyun, "anahtar1");
				oyun.Bekle(4);
				Assert.Equal(20, oyun.Gui.anahtar);

				OpenIAB.SetPaidForTest(true);
				Dokun(oyun, "anahtar1");
				oyun.Bekle(4);
				Assert.Equal(45, oyun.Gui.anahtar);
				Assert.Equal(45, PlayerPrefs.GetInt("anahtar"));
			}
			finally { OpenIAB.SetPaidForTest(false); }
		}
	}
}
