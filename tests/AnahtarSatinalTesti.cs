using Baslangic;
using OnePF;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J7: the key shop goes through the billing stand-in, which answers unpaid.</summary>
	public class AnahtarSatinalTesti : OyunTesti
	{
		[Fact]
		public void OdenmemisSatisAnahtarVermezOdenmisVerir()
		{
			Oyun oyun = OgreticiBitmisBaslat(anahtar: 20);
			satinalScr satinal = oyun.Gui.GetComponent<satinalScr>();
			Assert.True(satinal.satinalAyarlandi);
			Assert.NotEqual("$", oyun.Gui.anahtarfiyat[0]);
			try
			{
				satinal.anahtarSatinal(1);
				oyun.Bekle(4);
				Assert.Equal(20, oyun.Gui.anahtar);

				OpenIAB.SetPaidForTest(true);
				satinal.anahtarSatinal(1);
				oyun.Bekle(4);
				Assert.Equal(45, oyun.Gui.anahtar);
				Assert.Equal(45, PlayerPrefs.GetInt("anahtar"));
			}
			finally { OpenIAB.SetPaidForTest(false); }
		}
	}
}
