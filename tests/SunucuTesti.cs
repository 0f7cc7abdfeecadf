/*
 * Checks the game's network features against an OyunSunucusu that listens on a free loopback port.
 * SunucuBaslat must run before Baslat2 so that GAME_API already names the port when the game
 * starts. Olana then lets frames run while the reply arrives. A test that never starts the server
 * sees the connection fail. Dispose stops the server and clears GAME_API, so no test inherits
 * another test's address.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Baslangic;
using GameApi;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>The game's web server through its stand-in on a loopback port: J8 promo codes, J9 special codes and data wipe, J10 support, J11 version notice.</summary>
	public class SunucuTesti : OyunTesti
	{
		OyunSunucusu sunucu;
		dilScr dil;

		void SunucuBaslat(string uyari = null, Dictionary<string, string> mesaj = null)
		{
			// Port 0 lets the system choose a free port. The listener is stopped again at once so
			// that the server can bind that port.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			// Only "HEDIYE5" is a valid code, and it is worth 5 keys.
			sunucu = new OyunSunucusu(port, uyari, mesaj, new Dictionary<string, int> { { "HEDIYE5", 5 } });
			sunucu.Baslat();
			Environment.SetEnvironmentVariable("GAME_API", "http://127.0.0.1:" + port);
		}

		Oyun Baslat2()
		{
			Oyun oyun = OgreticiBitmisBaslat();
			// One second of play lets the start-up's network exchange begin before any checks.
			oyun.Bekle(1);
			dil = oyun.Gui.GetComponent<dilScr>();
			return oyun;
		}

		// Runs the game until the condition holds, as the answer comes over the network.
		static bool Olana(Oyun oyun, Func<bool> kosul)
		{
			// At most 200 frames with 5 ms sleeps between them, about a second beyond the frame
			// time. It returns false if the condition never holds.
			for (int i = 0; i < 200; i++)
			{
				if (kosul()) return true;
				oyun.Kare();
				System.Threading.Thread.Sleep(5);
			}
			return false;
		}
		static bool Gorunene(Oyun oyun, string yazi) { return Olana(oyun, () => Ekranda(yazi)); }
		static bool UyariAcilana(Oyun oyun) { return Olana(oyun, () => oyun.Gui.miniPanelIslem == "uyari"); }

		// The key shop's code field: tap it, type and send.
		void KodGonder(Oyun oyun, string kod)
		{
			// The key shop is opened only when the accountant's panel is not already showing, so
			// repeated sends stay on the same panel.
			if (oyun.Gui.panelIslem != "muhasebeci")
			{
				Dokun(oyun, "karakter_muhasebeci");
				Dokun(oyun, "but_beyaz_anahtar");
			}
			oyun.Dokun(0.64f, 0.18f);
			// Twenty backspaces clear the previous code from the field before the new one is
			// typed.
			oyun.Yaz(new string('\b', 20) + kod);
			Dokun(oyun, dil.b["en_gonder"]);
		}

		[Fact]
		public void PromosyonKoduBirKezAnahtarVerir()
		{
			SunucuBaslat();
			Oyun oyun = Baslat2();
			KodGonder(oyun, "HEDIYE5");
			Assert.True(Gorunene(oyun, "5 " + dil.m["en_anahtar"]));
			oyun.Bekle(4);
			// The start gives 20 keys, and the code adds 5.
			Assert.Equal(25, oyun.Gui.anahtar);
			KodGonder(oyun, "HEDIYE5");
			Assert.True(Gorunene(oyun, dil.m["en_kullanilmis_kod"]));
			KodGonder(oyun, "YOK");
			Assert.True(Gorunene(oyun, dil.m["en_gecersiz_kod"]));
			// Neither the reused code nor the unknown one changes the count.
			Assert.Equal(25, oyun.Gui.anahtar);
		}

		[Fact]
		public void SunucuYoksaBaglantiBasarisiz()
		{
			Oyun oyun = Baslat2();
			KodGonder(oyun, "HEDIYE5");
			Assert.True(Gorunene(oyun, dil.m["en_baglanti_basarisiz"]));
			// Without a server the key count stays at the starting 20.
			Assert.Equal(20, oyun.Gui.anahtar);
		}

		[Fact]
		public void OzelKodlarReddedilirVeriSilmeTemizler()
		{
			SunucuBaslat();
			Oyun oyun = Baslat2();
			KodGonder(oyun, "oyunyukselt");
			Assert.True(Gorunene(oyun, dil.m["en_gecersiz_kod"]));
			Assert.Equal(0, oyun.Gui.para);

			// Three seconds let the rejection message clear before the next code is sent.
			oyun.Bekle(3);
			KodGonder(oyun, "deletegamedata");
			Assert.Equal("deletegamedata", oyun.Gui.miniPanelIslem);
			// The wipe waits for confirmation: the data is still there while only the panel is
			// open.
			Assert.Equal(100, PlayerPrefs.GetInt("ogretici"));
			Dokun(oyun, dil.b["en_sil"]);
			Assert.True(Ekranda(dil.m["en_oyun_veri_silindi"]));
			Assert.Equal(0, PlayerPrefs.GetInt("ogretici"));
			Assert.False(PlayerPrefs.HasKey("anahtar"));
		}

		[Fact]
		public void DestekMesajiSunucuyaGider()
		{
			SunucuBaslat();
			Oyun oyun = Baslat2();
			Dokun(oyun, "but_beyaz_kare_ayar");
			Dokun(oyun, "ayar_yardim_buton");
			Assert.Equal("yardimdestek", oyun.Gui.miniPanelIslem);
			Dokun(oyun, dil.b["en_gonder"]);
			oyun.Bekle(1);
			// Sending an empty message reaches the server with nothing.
			Assert.Empty(sunucu.Mesajlar);

			oyun.Dokun(0.5f, 0.485f);
			oyun.Yaz("kamyon yolda kaldi");
			Dokun(oyun, dil.b["en_gonder"]);
			Assert.True(Gorunene(oyun, dil.m["en_iletisim_kurdugun_icin"]));
			Assert.Equal(new[] { "kamyon yolda kaldi" }, sunucu.Mesajlar);
		}

		[Fact]
		public void SurumUyarisiBirKezGorunur()
		{
			SunucuBaslat("guncelle", new Dictionary<string, string> { { "tr", "Yeni surum var" }, { "en", "A new version is out" } });
			Oyun oyun = Baslat2();
			Assert.True(UyariAcilana(oyun));
			// The test culture is en-US, so the English entry is the one shown.
			Assert.True(Ekranda("A new version is out"), "the notice in the player's language");
			Dokun(oyun, dil.b["en_tamam"]);
			Assert.Equal(string.Empty, oyun.Gui.miniPanelIslem);
			Assert.Equal(1, PlayerPrefs.GetInt("uyarimesajguncelle"));
			oyun = Baslat2();
			// The flag saved when the notice was dismissed keeps it from opening on the next
			// start.
			Assert.False(UyariAcilana(oyun));
		}

		[Fact]
		public void KilitUyarisiKapanmazSunucusuzDaKalirBosTurleKalkar()
		{
			SunucuBaslat("klit");
			Oyun oyun = Baslat2();
			Assert.True(UyariAcilana(oyun));
			Assert.True(Ekranda(dil.m["en_versiyoneski"]));
			// The lock notice has no OK button, so it cannot be dismissed.
			Assert.False(Ekranda(dil.b["en_tamam"]));
			sunucu.Dispose(); sunucu = null;
			Environment.SetEnvironmentVariable("GAME_API", null);
			oyun = Baslat2();
			Assert.True(UyariAcilana(oyun));
			Assert.Equal(1, PlayerPrefs.GetInt("klit"));

			// An answer with an empty type lifts it.
			SunucuBaslat("");
			oyun = Baslat2();
			// The start-up reply clears the saved "klit" flag, and no notice opens.
			Assert.True(Olana(oyun, () => PlayerPrefs.GetInt("klit") == 0));
			Assert.False(UyariAcilana(oyun));
		}

		public override void Dispose()
		{
			// The server is stopped and the variable cleared before the base class restores the
			// culture and deletes the prefs file.
			if (sunucu != null) sunucu.Dispose();
			Environment.SetEnvironmentVariable("GAME_API", null);
			base.Dispose();
		}
	}
}
