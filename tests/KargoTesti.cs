using System;
using System.Collections.Generic;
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

		// The unloading runs on the clock: let it pass, then take the pay.
		void KazanciAl(Oyun oyun, string tasit)
		{
			PlayerPrefs.SetString("gorev" + tasit + "tasimazaman", DateTime.Now.AddHours(-1).ToString());
			oyun.Bekle(1);
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_al"]);
			oyun.Bekle(6);
		}

		[Fact]
		public void KargoIsiBastanSonaYapilir()
		{
			Oyun oyun = OgreticiBitmisBaslat();
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			KargoyaCik(oyun);
			Assert.NotEqual(Vector3.zero, Yer("poz"));

			// A restart keeps the job; here the saved job is one from havaalani2, the airport by the
			// ships' channel.
			Transform havaalani = GameObject.Find("HaritaGen/Binalar").transform.Find("havaalani2");
			Vector3 alis = new Vector3(havaalani.position.x, 0, havaalani.position.z) + havaalani.TransformDirection(0.5f, 0, 0);
			PlayerPrefs.SetFloat("gorevkamyon1pozx", alis.x);
			PlayerPrefs.SetFloat("gorevkamyon1pozz", alis.z);
			oyun = Baslat();
			KargoyaCik(oyun);
			Assert.Equal(alis, Yer("poz"));
			Assert.True(GameObject.Find("Efektler/GirisEfekt") != null);

			Sur(oyun, alis);
			Assert.Equal("kargo", oyun.Gui.miniPanelIslem);
			Assert.Equal(0f, genScr.denizKontrol(oyun.Gen.tasitObj.position));   // on land, not in the channel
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

			KazanciAl(oyun, "kamyon1");
			Assert.Equal(fiyat, oyun.Gui.para);
			Assert.Equal(0, PlayerPrefs.GetInt("gorevkamyon1bekle"));
			Assert.Equal(Vector3.zero, Yer("bitirpoz"));
			Assert.NotEqual(Vector3.zero, Yer("poz"));
			Assert.False(KargoYuklu());
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		/// <summary>A ship's job: picked up and delivered at the ports, on the water of the bay.</summary>
		[Fact]
		public void GemiIsiLimanlardaYapilir()
		{
			Oyun oyun = GemiyleYolaCik();
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			Vector3 alis = GorevYeri("gemi1", "poz");
			Sur(oyun, new List<Vector3> { new Vector3(36, 0, 40), new Vector3(36, 0, alis.z), alis });   // up the channel into the bay
			Assert.Equal("kargo", oyun.Gui.miniPanelIslem);
			Assert.True(genScr.denizKontrol(oyun.Gen.tasitObj.position) >= 0.2f, "on water a ship may sail");
			int fiyat = PlayerPrefs.GetInt("gorevgemi1fiyat");
			Dokun(oyun, dil.b["en_onayla"]);
			oyun.Bekle(8);
			Vector3 teslim = GorevYeri("gemi1", "bitirpoz");
			Assert.NotEqual(Vector3.zero, teslim);
			Dokun(oyun, dil.b["en_tamam"]);
			Sur(oyun, new List<Vector3> { new Vector3(31.5f, 0, 47.3f), teslim });   // out and in, should it be the same port
			oyun.Bekle(10);
			Assert.Equal(1, PlayerPrefs.GetInt("gorevgemi1bekle"));
			KazanciAl(oyun, "gemi1");
			Assert.Equal(fiyat, oyun.Gui.para);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}
	}
}
