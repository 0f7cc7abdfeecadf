using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J1: first run, loading, fly-in and the company view; a restart keeps progress.</summary>
	public class BaslangicTesti : OyunTesti
	{
		/// <summary>
		/// With a German culture, a first run is expected to pick "de" by itself.
		/// </summary>
		public BaslangicTesti() : base("de-DE") { }

		[Fact]
		public void IlkCalistirmaYuklerVeSirketeGelir()
		{
			Oyun oyun = new Oyun();
			bool posterGoruldu = false, barGoruldu = false;
			// Loading spans several frames, so the poster and the bar only need to appear in one
			// of the ten.
			for (int i = 0; i < 10; i++)
			{
				oyun.Kare();
				posterGoruldu |= GUI.Drawings.Any(c => c.Texture == "poster2" && c.Rect.xMin <= 0 && c.Rect.xMax >= Screen.width && c.Rect.yMin <= 0 && c.Rect.yMax >= Screen.height);
				barGoruldu |= GUI.Drawings.Any(c => c.Texture == "yuklemebar_alt");
			}
			Assert.True(posterGoruldu, "the poster covers the screen while loading");
			Assert.True(barGoruldu);
			// A first run writes the defaults: 20 keys, with music and effects on.
			Assert.Equal(20, PlayerPrefs.GetInt("anahtar"));
			Assert.Equal(1, PlayerPrefs.GetInt("muzikses"));
			Assert.Equal(1, PlayerPrefs.GetInt("efektses"));
			Assert.Equal("de", PlayerPrefs.GetString("secilendil"));

			Assert.True(oyun.Yukle());
			Assert.True(oyun.Gen.bolgeAtlaTamamla);
			Assert.Equal("oyunda", oyun.Gui.durum);
			Assert.Equal("sirket", oyun.Gen.kameraDurum);
			string merhaba = oyun.Gui.GetComponent<dilScr>().m["de_merhaba_patron"];
			Assert.Contains(GUI.Drawings, c => c.Text == merhaba);
			Assert.Contains(GUI.Drawings, c => c.Text == oyun.Gui.GetComponent<dilScr>().m["de_kargo_sirketini_devralmana_sevindik"]);
			Assert.Equal(0, Debug.ExceptionCount);
		}

		[Fact]
		public void YenidenBaslatmaIlerlemeyiKorur()
		{
			// A first start makes the save; the values written after it must come back on the
			// second start.
			Baslat();
			PlayerPrefs.SetInt("ogretici", 100);
			PlayerPrefs.SetInt("para", 750);
			PlayerPrefs.SetInt("anahtar", 33);
			PlayerPrefs.SetInt("seviyeoran", 400);
			PlayerPrefs.SetInt("tasitalinankamyon", 2);
			PlayerPrefs.Save();

			Oyun oyun = Baslat();
			Assert.Equal(750, oyun.Gui.para);
			Assert.Equal(33, oyun.Gui.anahtar);
			Assert.Equal(400, oyun.Gui.seviyeOran);
			// Two trucks are owned: the second exists and a third does not.
			Assert.True(GameObject.Find("Tasitlar/kamyon2Gen") != null);
			Assert.True(GameObject.Find("Tasitlar/kamyon3Gen") == null);
			string merhaba = oyun.Gui.GetComponent<dilScr>().m["de_merhaba_patron"];
			// With ogretici at 100, the first-run greeting is skipped.
			Assert.DoesNotContain(GUI.Drawings, c => c.Text == merhaba);
			Assert.Equal(0, Debug.ExceptionCount);
		}
	}
}
