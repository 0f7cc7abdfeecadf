using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J21: the HUD shows money, keys and level; reward icons fly to their counter and the totals end right.</summary>
	public class BilgiEkranTesti : OyunTesti
	{
		[Fact]
		public void OdulIkonlariSayacaUcarToplamDogruOlur()
		{
			// 4 is not a whole number of thirds: one icon of 1 flies, the other 3 are added at once.
			int kazanc = 4;
			Oyun oyun = OgreticiBitmisBaslat(100, 20);
			Assert.True(Ekranda("100 20"), "the money and key bar");
			Assert.True(Ekranda("1"), "the level bar");

			oyun.Gui.StartCoroutine(oyun.Gui.anahtarIslem(kazanc, Vector2.zero));
			oyun.Gui.StartCoroutine(oyun.Gui.paraIslem(kazanc, Vector2.zero));
			oyun.Bekle(0.5f);
			Assert.True(Object.FindObjectOfType<kazancNesneScr>() != null);
			Assert.True(Ekranda("ana_anahtar") && Ekranda("ana_para"), "the flying icons");
			oyun.Bekle(5);
			Assert.Equal(20 + kazanc, oyun.Gui.anahtar);
			Assert.Equal(100 + kazanc, oyun.Gui.para);
			Assert.True(Ekranda((100 + kazanc) + " " + (20 + kazanc)));
			Assert.True(Object.FindObjectOfType<kazancNesneScr>() == null, "the icons are gone");
		}
	}
}
