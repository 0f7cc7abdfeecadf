using System;
using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J16: the level vehicle's cargo job (the blue star) earns level points; at the threshold the level rises and the level-up panel's "collect" gives 20 keys and the repair parts.</summary>
	public class SeviyeTesti : OyunTesti
	{
		[Fact]
		public void SeviyePuaniSeviyeAtlatirToplaOdulVerir()
		{
			PlayerPrefs.SetInt("tasitalinankamyon", 2);
			PlayerPrefs.SetFloat("tamirderecederecekamyon2", 1);
			PlayerPrefs.SetInt("seviyeoran", 1950);                  // level 2, 50 points below level 3
			PlayerPrefs.SetInt("seviyeOdulAlinan2", 1);
			Oyun oyun = OgreticiBitmisBaslat(0, 20);
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			Assert.Equal(2, oyun.Gui.seviye);
			Dokun(oyun, "karakter_sofor");
			Assert.True(Ekranda("ana_yildizmavi"), "the level truck's star");
			Dokun(oyun, dil.b["en_geri"]);

			KargoyaCik(oyun, "kamyon2");
			Sur(oyun, GorevYeri("kamyon2", "poz"));
			Dokun(oyun, dil.b["en_onayla"]);
			oyun.Bekle(8);                                          // loaded, the map shows the way
			Dokun(oyun, dil.b["en_tamam"]);
			Sur(oyun, GorevYeri("kamyon2", "bitirpoz"));
			oyun.Bekle(10);
			PlayerPrefs.SetString("gorevkamyon2tasimazaman", DateTime.Now.AddHours(-1).ToString());   // the unloading's time passes
			oyun.Bekle(1);
			Assert.Equal(2, oyun.Gui.seviye);
			Dokun(oyun, dil.b["en_al"]);
			oyun.Bekle(6);
			Assert.Equal(2050, PlayerPrefs.GetInt("seviyeoran"));
			Assert.Equal(3, oyun.Gui.seviye);
			Assert.Equal("seviyeatladi", oyun.Gui.miniPanelIslem);
			Assert.True(Ekranda("tamirkamyon3"));

			Dokun(oyun, dil.b["en_topla"]);
			oyun.Bekle(4);
			Assert.Equal(40, oyun.Gui.anahtar);
			Assert.Equal(1, PlayerPrefs.GetInt("seviyeOdulAlinan3"));
			Assert.Contains("tamirkamyon3", Enumerable.Range(0, 80).Select(i => PlayerPrefs.GetString("depoObjeler" + i)));
			Assert.Equal(string.Empty, oyun.Gui.miniPanelIslem);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}
	}
}
