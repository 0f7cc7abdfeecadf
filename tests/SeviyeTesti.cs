using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J16: level points raise the level at the thresholds; the level-up panel's "collect" gives 20 keys and the repair parts.</summary>
	public class SeviyeTesti : OyunTesti
	{
		[Fact]
		public void SeviyePuaniSeviyeAtlatirToplaOdulVerir()
		{
			PlayerPrefs.SetInt("seviyeoran", 600);
			PlayerPrefs.SetInt("seviyeOdulAlinan2", 1);
			Oyun oyun = OgreticiBitmisBaslat(0, 20);
			Assert.Equal(2, oyun.Gui.seviye);

			// The game's own test hook, as the inspector sets it: 1399 points stay below level 3.
			oyun.Gui.TestInt = 1399; oyun.Gui.TestOnay = true;
			oyun.Bekle(4);
			Assert.Equal(1999, oyun.Gui.seviyeOran);
			Assert.Equal(2, oyun.Gui.seviye);
			Assert.Equal(string.Empty, oyun.Gui.miniPanelIslem);

			oyun.Gui.TestInt = 1; oyun.Gui.TestOnay = true;
			oyun.Bekle(4);
			Assert.Equal(2000, PlayerPrefs.GetInt("seviyeoran"));
			Assert.Equal(3, oyun.Gui.seviye);
			Assert.Equal("seviyeatladi", oyun.Gui.miniPanelIslem);
			Assert.True(Ekranda("tamirkamyon3"));

			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_topla"]);
			oyun.Bekle(4);
			Assert.Equal(40, oyun.Gui.anahtar);
			Assert.Equal(1, PlayerPrefs.GetInt("seviyeOdulAlinan3"));
			Assert.Contains("tamirkamyon3", Enumerable.Range(0, 80).Select(i => PlayerPrefs.GetString("depoObjeler" + i)));
			Assert.Equal(string.Empty, oyun.Gui.miniPanelIslem);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}
	}
}
