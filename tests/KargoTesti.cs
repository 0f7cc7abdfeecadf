using System;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J14: a cargo job end to end after the tutorial, with a restart between pickup and delivery.</summary>
	public class KargoTesti : OyunTesti
	{
		static Vector3 Yer(string alan) { return GorevYeri("kamyon1", alan); }

		static bool KargoYuklu()
		{
			foreach (Transform t in GameObject.Find("Tasitlar/kamyon1Gen").GetComponentsInChildren<Transform>()) if (t.name == "kargoObj") return true;
			return false;
		}

		[Fact]
		public void KargoIsiBastanSonaYapilir()
		{
			Oyun oyun = OgreticiBitmisBaslat();
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			KargoyaCik(oyun);
			Vector3 alis = Yer("poz");
			Assert.NotEqual(Vector3.zero, alis);
			Assert.True(GameObject.Find("Efektler/GirisEfekt") != null);

			Sur(oyun, alis);
			Assert.Equal("kargo", oyun.Gui.miniPanelIslem);
			int fiyat = PlayerPrefs.GetInt("gorevkamyon1fiyat");
			Dokun(oyun, dil.b["en_onayla"]);
			oyun.Bekle(8);                               // the forklift brings the cargo
			Assert.True(KargoYuklu());
			Vector3 teslim = Yer("bitirpoz");
			Assert.NotEqual(Vector3.zero, teslim);
			Assert.Equal((float)fiyat, PlayerPrefs.GetFloat("gorevkamyon1fiyatkabul"));

			// A restart keeps the job, and the truck keeps its cargo.
			oyun = Baslat();
			Assert.Equal(teslim, Yer("bitirpoz"));
			Assert.True(KargoYuklu());
			Dokun(oyun, "karakter_sofor");
			Dokun(oyun, "kamyon1");
			Dokun(oyun, dil.b["en_tamam"]);

			Sur(oyun, teslim);
			oyun.Bekle(10);                              // the carrier minibus comes
			Assert.Equal(1, PlayerPrefs.GetInt("gorevkamyon1bekle"));
			Assert.NotEqual(string.Empty, PlayerPrefs.GetString("gorevkamyon1tasimazaman"));

			// The unloading runs on the clock: let it pass.
			PlayerPrefs.SetString("gorevkamyon1tasimazaman", DateTime.Now.AddHours(-1).ToString());
			oyun.Bekle(1);
			Dokun(oyun, dil.b["en_al"]);
			oyun.Bekle(6);
			Assert.Equal(fiyat, oyun.Gui.para);
			Assert.Equal(0, PlayerPrefs.GetInt("gorevkamyon1bekle"));
			Assert.Equal(Vector3.zero, Yer("bitirpoz"));
			Assert.NotEqual(Vector3.zero, Yer("poz"));
			Assert.False(KargoYuklu());
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}
	}
}
