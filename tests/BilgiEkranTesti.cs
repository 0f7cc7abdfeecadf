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
			PlayerPrefs.SetInt("seviyeoran", 600);                   // level 2, its reward not yet collected
			PlayerPrefs.SetString("ticaretSatis0", "odun"); PlayerPrefs.SetInt("ticaretSatisSay0", 2);
			PlayerPrefs.SetString("depoObjeler0", "odun"); PlayerPrefs.SetString("depoObjeler1", "odun");
			Oyun oyun = OgreticiBitmisBaslat(100, 20);
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			Assert.True(Ekranda("100 20"), "the money and key bar");
			Assert.Contains(GUI.Drawings, d => d.Texture == "2" && d.Rect.xMax < Screen.width / 2f);   // the level bar, drawn with its text

			// 20 keys and 40 money are not whole numbers of thirds: three icons fly, the rest is added at once.
			Assert.Equal("seviyeatladi", oyun.Gui.miniPanelIslem);
			Dokun(oyun, dil.b["en_topla"]);
			Assert.True(Ekranda("ana_anahtar") && Object.FindObjectOfType<kazancNesneScr>() != null, "the flying keys");
			// Keys pressed meanwhile add GUI passes but do not hurry them: none lands in 1.8 s.
			for (int i = 0; i < 12; i++) oyun.Tus(KeyCode.Q);
			Assert.Equal(20, oyun.Gui.anahtar);
			oyun.Bekle(4);
			Assert.Equal(40, oyun.Gui.anahtar);
			Assert.True(Ekranda("100 40"));

			Dokun(oyun, "karakter_depocu");
			GuiDrawing sat = GUI.Drawings.First(c => c.Text == dil.b["en_sat"]);
			oyun.Dokun(sat.Rect.center.x / Screen.width, sat.Rect.center.y / Screen.height);
			Assert.True(Ekranda("ana_para"), "the flying money");
			oyun.Bekle(5);
			Assert.Equal(140, oyun.Gui.para);
			Dokun(oyun, dil.b["en_geri"]);
			Assert.True(Ekranda("140 40"));
			Assert.True(Object.FindObjectOfType<kazancNesneScr>() == null, "the icons are gone");
		}
	}
}
