/*
 * Drives the company screens only by tapping what is drawn. Each test first seeds PlayerPrefs for
 * level, money, keys or language, then starts past the tutorial through the base class. It then
 * asserts on the GUI state, on PlayerPrefs and on the scene objects the purchase creates.
 * IkinciKamyonaKadar is shared by the truck-purchase tests and leaves the game on the purchase
 * prompt.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>The company screens by taps: characters (J3), buying vehicles (J4), regions (J5) and minibuses (J6).</summary>
	public class SirketTesti : OyunTesti
	{
		// A character's own hints: its named texts, and for the three vehicle characters the
		// vehicle texts but another's purchase hint.
		static bool KendiMetni(string ad, string anahtar)
		{
			// A hint belongs to a character when its key starts with "en_" plus the character's
			// name, or when it is that character's own purchase hint, as "en_tasit_satin_al_sofor"
			// is for sofor.
			if (anahtar.StartsWith("en_" + ad + "_") || anahtar == "en_tasit_satin_al_" + ad) return true;
			// The three vehicle characters also accept any "en_tasit_" key, except the purchase
			// hints, which belong only to the character named in them.
			return (ad == "sofor" || ad == "pilot" || ad == "kaptan") && anahtar.StartsWith("en_tasit_") && !anahtar.StartsWith("en_tasit_satin_al_");
		}

		[Fact]
		public void KarakterlerIpucuylaAcilirGeriIleKapanir()
		{
			Oyun oyun = OgreticiBitmisBaslat();
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			foreach (string ad in Sahne.Karakterler)
			{
				Dokun(oyun, "karakter_" + ad);
				Assert.Equal(ad, oyun.Gui.panelIslem);
				// Each of the character's localized strings becomes an anchored pattern.
				// Regex.Escape turns "{" into "\{" but leaves "}" as it is, so "\{0}" is where a
				// format slot stood and is swapped for ".+". "Price: {0}" thus matches a drawn
				// "Price: 100".
				Assert.Contains(GUI.Drawings, c => c.Text != null && dil.k.Any(k => KendiMetni(ad, k.Key) && Regex.IsMatch(c.Text, "^" + Regex.Escape(k.Value).Replace(@"\{0}", ".+") + "$")));
				Dokun(oyun, dil.b["en_geri"]);
				Assert.Equal(string.Empty, oyun.Gui.panelIslem);
			}
		}

		Oyun IkinciKamyonaKadar(int para, int anahtar, string dil = "en")
		{
			// The stored language stays "en" while "secilendil" decides which language's strings
			// are shown and which button keys the test looks up.
			PlayerPrefs.SetString("kayitlidil", "en");
			PlayerPrefs.SetString("secilendil", dil);   // the language the player picked
			PlayerPrefs.SetInt("tasitalinankamyon", 1);
			// With level n reached at 500·(n−1)² points, as the region test below sets it up, 600
			// points is level 2.
			PlayerPrefs.SetInt("seviyeoran", 600);
			PlayerPrefs.SetInt("seviyeOdulAlinan2", 1);
			Oyun oyun = OgreticiBitmisBaslat(para, anahtar);
			Assert.Equal(2, oyun.Gui.seviye);
			Dokun(oyun, "karakter_sofor");
			Dokun(oyun, "uyari_arti");
			// The buy button is found by its label in the chosen language, so the Spanish case
			// taps "es_satinal".
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b[dil + "_satinal"]);
			return oyun;
		}

		[Theory]
		[InlineData(250, 20, 150, 20, "en", null)]                     // with money it costs the price, 100
		[InlineData(50, 20, 50, 19, "es", "¡No tienes suficiente")]   // else one key per started 100, and the prompt says the money is short
		public void TasitParaYaDaAnahtarlaAlinir(int para, int anahtar, int kalanPara, int kalanAnahtar, string dil, string uyari)
		{
			Oyun oyun = IkinciKamyonaKadar(para, anahtar, dil);
			// Only the case with too little money checks the prompt's opening words.
			if (uyari != null) Assert.Contains(GUI.Drawings, c => c.Text != null && c.Text.StartsWith(uyari));
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b[dil + "_onayla"]);
			oyun.Bekle(4);
			Assert.Equal(kalanPara, oyun.Gui.para);
			Assert.Equal(kalanAnahtar, oyun.Gui.anahtar);
			Assert.True(GameObject.Find("Tasitlar/kamyon2Gen") != null);
			Assert.Equal(2, PlayerPrefs.GetInt("tasitalinankamyon"));
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		[Theory]
		[InlineData(4, false)]
		[InlineData(5, true)]
		public void BolgeSeviyeyleAcilirParaylaAlinir(int seviye, bool alinir)
		{
			// Places the game exactly at the level's threshold: level 4 is 4500 points and level 5
			// is 8000.
			PlayerPrefs.SetInt("seviyeoran", 500 * (seviye - 1) * (seviye - 1));
			// Marks the rewards of every level from 2 up to the target as taken.
			for (int i = 2; i <= seviye; i++) PlayerPrefs.SetInt("seviyeOdulAlinan" + i, 1);
			Oyun oyun = OgreticiBitmisBaslat(12000);
			Assert.Equal(seviye, oyun.Gui.seviye);
			Dokun(oyun, "karakter_muhasebeci");
			Dokun(oyun, "but_beyaz_dunya");
			Dokun(oyun, "b2");
			Assert.Equal(alinir, Ekranda(oyun.Gui.GetComponent<dilScr>().b["en_onayla"]));
			if (alinir)
			{
				Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_onayla"]);
				oyun.Bekle(4);
			}
			int bolge = alinir ? 2 : 1;
			Assert.Equal(bolge, oyun.Gui.bolgeAlinan);
			// Buying region 2 takes 10000 of the 12000.
			Assert.Equal(alinir ? 2000 : 12000, oyun.Gui.para);
			// The saved key reads 0 when nothing was bought, while the GUI counts region 1 as
			// owned.
			Assert.Equal(alinir ? 2 : 0, PlayerPrefs.GetInt("bolgealinan"));
			Assert.Equal("bolge" + bolge, GameObject.Find("Efektler/bolgeHarita").GetComponent<Renderer>().material.mainTexture.name);
		}

		[Fact]
		public void MinibusAnahtarlaAlinirYenidenBaslayincaKalir()
		{
			Oyun oyun = OgreticiBitmisBaslat(0, 600);
			Dokun(oyun, "karakter_tasiyici");
			Dokun(oyun, "uyari_arti");
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_onayla"]);
			oyun.Bekle(4);
			// The second minibus costs 100 keys, so 600 keys become 500.
			Assert.Equal(500, oyun.Gui.anahtar);
			Assert.Equal(2, PlayerPrefs.GetInt("minibusalinan"));
			Assert.True(GameObject.Find("HaritaGen/Merkez_Objeler/minibusler/minibus2") != null);

			// A restart on the same prefs file loads the bought minibus and no further one.
			Baslat();
			Assert.True(GameObject.Find("HaritaGen/Merkez_Objeler/minibusler/minibus2") != null);
			Assert.True(GameObject.Find("HaritaGen/Merkez_Objeler/minibusler/minibus3") == null);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		[Fact]
		public void ParaVeAnahtarYetmezseAnahtarDukkaniAcilir()
		{
			// With neither money nor keys, confirming leads to the accountant's key shop, and
			// nothing is bought.
			Oyun oyun = IkinciKamyonaKadar(0, 0);
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_onayla"]);
			Assert.Equal("muhasebeci", oyun.Gui.panelIslem);
			Assert.True(Ekranda("anahtar1"));
			Assert.True(GameObject.Find("Tasitlar/kamyon2Gen") == null);
			Assert.Equal(1, PlayerPrefs.GetInt("tasitalinankamyon"));
		}
	}
}
