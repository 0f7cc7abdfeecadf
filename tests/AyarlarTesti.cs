using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J12: the settings panel: music, effects, control scheme and language.</summary>
	public class AyarlarTesti : OyunTesti
	{
		[Fact]
		public void AyarlarSesKontrolVeDiliDegistirir()
		{
			Oyun oyun = OgreticiBitmisBaslat();
			dilScr dil = oyun.Gui.GetComponent<dilScr>();
			UnityEngine.Audio.AudioMixer mixer = oyun.Gen.sesMixer;
			float deger;
			Dokun(oyun, "but_beyaz_kare_ayar");
			Assert.Equal("ayarlar", oyun.Gui.miniPanelIslem);

			// The same point toggles music: the first tap mutes it (pref 0, mixer at -80), the
			// second restores it (pref 1, mixer at 0).
			oyun.Dokun(0.45f, 0.30f);
			Assert.Equal(0, PlayerPrefs.GetInt("muzikses"));
			Assert.True(mixer.GetFloat("muzik", out deger) && deger == -80);
			oyun.Dokun(0.45f, 0.30f);
			Assert.Equal(1, PlayerPrefs.GetInt("muzikses"));
			Assert.True(mixer.GetFloat("muzik", out deger) && deger == 0);
			oyun.Dokun(0.55f, 0.30f);
			Assert.Equal(0, PlayerPrefs.GetInt("efektses"));
			Assert.True(mixer.GetFloat("efekt", out deger) && deger == -80);

			// The control switch also toggles; while it is on, the joystick's throttle is drawn.
			oyun.Dokun(0.40f, 0.5f);
			Assert.Equal(1, PlayerPrefs.GetInt("ayarjoistik"));
			Assert.True(Ekranda("joistikust2_gaz"));
			oyun.Dokun(0.40f, 0.5f);
			Assert.Equal(0, PlayerPrefs.GetInt("ayarjoistik"));

			// Labels are keyed by language prefix, so once German is picked the English one must
			// be gone.
			Assert.True(Ekranda(dil.m["en_muzik_ses"]));
			Dokun(oyun, "bayrak_de");
			Assert.Equal("de", oyun.Gui.secDil);
			Assert.Equal("de", PlayerPrefs.GetString("secilendil"));
			Assert.True(Ekranda(dil.m["de_muzik_ses"]));
			Assert.True(Ekranda(dil.b["de_tamam"]));
			Assert.False(Ekranda(dil.m["en_muzik_ses"]));
		}
	}
}
