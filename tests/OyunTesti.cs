using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testler
{
	/// <summary>Each test gets its own PlayerPrefs file and language, and a start of its own.</summary>
	public abstract class OyunTesti : IDisposable
	{
		protected readonly string PrefsYolu = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");
		readonly CultureInfo eskiKultur = CultureInfo.CurrentCulture;

		protected OyunTesti(string dil = "en-US")
		{
			CultureInfo.CurrentCulture = new CultureInfo(dil);
			PlayerPrefs.FilePath = PrefsYolu;
			Debug.ExceptionCount = 0;
		}

		/// <summary>Starts the game as the program does and runs it into the company view.</summary>
		protected Oyun Baslat()
		{
			Oyun oyun = new Oyun();
			Assert.True(oyun.Yukle(), "the game did not reach the company view");
			return oyun;
		}

		/// <summary>A start after the tutorial: PlayerPrefs as a finished tutorial leaves them, with the first truck.</summary>
		protected Oyun OgreticiBitmisBaslat(int para = 0, int anahtar = 20)
		{
			PlayerPrefs.SetInt("ogretici", 100);
			if (PlayerPrefs.GetInt("tasitalinankamyon") == 0) PlayerPrefs.SetInt("tasitalinankamyon", 1);
			PlayerPrefs.SetFloat("tamirderecederecekamyon1", 1);
			PlayerPrefs.SetInt("para", para);
			PlayerPrefs.SetInt("anahtar", anahtar);
			PlayerPrefs.SetInt("muzikses", 1);
			PlayerPrefs.SetInt("efektses", 1);
			PlayerPrefs.Save();
			return Baslat();
		}

		/// <summary>After the tutorial: the first truck takes a cargo job and starts on the road.</summary>
		protected Oyun YolaCik(int ayarjoistik, float derece = 1, int para = 0)
		{
			PlayerPrefs.SetInt("ayarjoistik", ayarjoistik);
			Oyun oyun = OgreticiBitmisBaslat(para);
			PlayerPrefs.SetFloat("tamirderecederecekamyon1", derece);
			KargoyaCik(oyun);
			oyun.Dokun(0.5f, 0.3f);   // the first tap after the map starts the engine
			Assert.Equal("oyunda", oyun.Gen.tasitScrD.hareketDurum);
			return oyun;
		}

		/// <summary>A truck, the first by default, takes a cargo job; the map shows it and closes.</summary>
		protected void KargoyaCik(Oyun oyun, string kamyon = "kamyon1")
		{
			Dokun(oyun, "karakter_sofor");
			Dokun(oyun, kamyon);
			Dokun(oyun, "dikbuyuk_kargo");
			Assert.True(oyun.Gen.haritaAcDurum);
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_tamam"]);
		}

		/// <summary>The job's pickup ("poz") or delivery ("bitirpoz") point, as the game stored it.</summary>
		protected static Vector3 GorevYeri(string tasit, string alan)
		{
			return new Vector3(PlayerPrefs.GetFloat("gorev" + tasit + alan + "x"), 0, PlayerPrefs.GetFloat("gorev" + tasit + alan + "z"));
		}

		/// <summary>The driven vehicle placed at a point, stopped, as driving there would leave it.</summary>
		protected static void TasitiKoy(Oyun oyun, Vector3 yer)
		{
			oyun.Gen.tasitObj.position = new Vector3(yer.x, 0.01f, yer.z);
			oyun.Gen.tasitScrD.tasitGuc = 0;
			oyun.Bekle(3);
		}

		/// <summary>How many of the goods the warehouse holds.</summary>
		protected static int DepodaKac(string ad) { return Enumerable.Range(0, 80).Count(i => PlayerPrefs.GetString("depoObjeler" + i) == ad); }

		/// <summary>Taps the centre of the last-drawn text or texture of that name, as a player taps what is shown.</summary>
		protected void Dokun(Oyun oyun, string yaziYaDoku)
		{
			GuiDrawing c = GUI.Drawings.LastOrDefault(d => d.Text == yaziYaDoku || d.Texture == yaziYaDoku);
			Assert.True(c != null, "not on the screen: " + yaziYaDoku + "\n" + oyun.Durum() + "\n" + oyun.Ekran());
			oyun.Dokun(c.Rect.center.x / Screen.width, c.Rect.center.y / Screen.height);
			oyun.Bekle(0.5f);
		}

		protected static bool Ekranda(string yaziYaDoku) { return GUI.Drawings.Any(d => d.Text == yaziYaDoku || d.Texture == yaziYaDoku); }

		public virtual void Dispose()
		{
			CultureInfo.CurrentCulture = eskiKultur;
			if (File.Exists(PrefsYolu)) File.Delete(PrefsYolu);
		}
	}
}
