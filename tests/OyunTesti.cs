using System;
using System.Collections.Generic;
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
			if (!PlayerPrefs.HasKey("tamirderecederecekamyon1")) PlayerPrefs.SetFloat("tamirderecederecekamyon1", 1);
			PlayerPrefs.SetInt("para", para);
			PlayerPrefs.SetInt("anahtar", anahtar);
			PlayerPrefs.SetInt("muzikses", 1);
			PlayerPrefs.SetInt("efektses", 1);
			PlayerPrefs.Save();
			return Baslat();
		}

		/// <summary>After the tutorial with a ship: the captain's first ship takes a cargo job, or the given one, and starts.</summary>
		protected Oyun GemiyleYolaCik(string isDugmesi = "dikbuyuk_kargo", int para = 0)
		{
			PlayerPrefs.SetInt("tasitalinangemi", 1);
			PlayerPrefs.SetFloat("tamirderecederecegemi1", 1);
			Oyun oyun = OgreticiBitmisBaslat(para);
			GemiSec(oyun);
			Dokun(oyun, isDugmesi);
			Dokun(oyun, oyun.Gui.GetComponent<dilScr>().b["en_tamam"]);
			oyun.Dokun(0.5f, 0.3f);
			Assert.Equal("oyunda", oyun.Gen.tasitScrD.hareketDurum);
			return oyun;
		}

		/// <summary>The captain's first ship chosen: its ships lie east of the view, and a pan brings them in.</summary>
		protected void GemiSec(Oyun oyun)
		{
			Dokun(oyun, "karakter_kaptan");
			oyun.Bas(0.8f, 0.7f); oyun.Cek(0.6f, 0.6f); oyun.Cek(0.4f, 0.5f); oyun.Birak();
			Dokun(oyun, "gemi1");
		}

		/// <summary>After the tutorial: the first truck takes a cargo job and starts on the road.</summary>
		protected Oyun YolaCik(int ayarjoistik, float derece = 1, int para = 0)
		{
			PlayerPrefs.SetInt("ayarjoistik", ayarjoistik);
			PlayerPrefs.SetFloat("tamirderecederecekamyon1", derece);
			Oyun oyun = OgreticiBitmisBaslat(para);
			KargoyaCik(oyun);
			oyun.Dokun(0.5f, 0.3f);   // the first tap after the map starts the engine
			Assert.Equal("oyunda", oyun.Gen.tasitScrD.hareketDurum);
			return oyun;
		}

		/// <summary>
		/// After the tutorial, the first truck with goods left on board from a trade run: the
		/// driver's panel, then a tap on kamyon1, which opens the panel that unloads them first.
		/// </summary>
		protected Oyun YukluKamyonaDokun(params string[] mallar)
		{
			for (int i = 0; i < mallar.Length; i++) PlayerPrefs.SetString("tasitDepokamyon1" + i, mallar[i]);
			Oyun oyun = OgreticiBitmisBaslat();
			Dokun(oyun, "karakter_sofor");
			GuiDrawing kamyon = GUI.Drawings.Last(c => c.Texture == "kamyon1");
			oyun.Dokun(kamyon.Rect.center.x / Screen.width, kamyon.Rect.center.y / Screen.height);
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

		/// <summary>
		/// Drives the vehicle to a point with the drag joystick, as a player steers: onto the nearest
		/// road, along the roads and straight on to the point. It ends there, or where the game stops
		/// the truck or opens a panel; then it lets 3 seconds pass.
		/// </summary>
		protected static void Sur(Oyun oyun, Vector3 hedef) { Sur(oyun, Rota(oyun.Gen.tasitScrD.transform.position, hedef)); }

		/// <summary>The same along given points, from where the vehicle stands.</summary>
		protected static void Sur(Oyun oyun, List<Vector3> rota)
		{
			genScr gen = oyun.Gen;
			tasitScr tasit = gen.tasitScrD;
			rota.Insert(0, new Vector3(tasit.transform.position.x, 0, tasit.transform.position.z));
			oyun.Bas(0.5f, 0.6f);
			for (int k = 1, kare = 0; kare < 9000 && tasit.hareketDurum == "oyunda" && !oyun.Gui.panelEkranOnay; kare++)
			{
				Vector3 p = new Vector3(tasit.transform.position.x, 0, tasit.transform.position.z), a = rota[k - 1], yon = (rota[k] - a).normalized;
				bool son = k == rota.Count - 1;
				float gidilen = Vector3.Dot(p - a, yon), kalan = son ? Vector3.Distance(p, rota[k]) : Vector3.Distance(a, rota[k]) - gidilen;
				if (kalan < 0.15f) { if (son) break; k++; continue; }
				// Steer at a point 0.4 ahead on the way, carefully: under 0.2 power a bump does no
				// harm (tasitScr.arizaYap), and on grass the truck gets 0.3 of the push. A ship,
				// slow to answer the helm, looks 1.5 ahead so as not to weave.
				Vector3 bak = yon == Vector3.zero ? rota[k] : a + yon * Mathf.Min(Vector3.Distance(a, rota[k]), gidilen + (tasit.tasitTurSec == tasitScr.tasitTur.gemi ? 1.5f : 0.4f));
				float aci = Mathf.Clamp(AciFarki(gen.transform.eulerAngles.y, Quaternion.LookRotation(bak - p).eulerAngles.y), -80, 80) * Mathf.Deg2Rad;
				Vector3 yoldan = p - YolaIn(p);
				bool yolda = Mathf.Max(Mathf.Abs(yoldan.x), Mathf.Abs(yoldan.z)) < 0.15f;   // on the pavement, square at the corners
				// The drag joystick reaches 0.2 of the screen's height (guiScr.tmDeltaSinir).
				float itis = (yolda ? 0.19f : 0.6f) * 0.2f * Screen.height;
				oyun.Cek(0.5f + itis * Mathf.Sin(aci) / Screen.width, 0.6f - itis * Mathf.Cos(aci) / Screen.height);
			}
			oyun.Birak();
			oyun.Bekle(3);
		}

		/// <summary>The turn from one heading to another, in degrees from -180 to 180.</summary>
		protected static float AciFarki(float once, float sonra) { return ((sonra - once) % 360 + 540) % 360 - 180; }

		// The way: onto the nearest road, to its junction toward the point, along the grid to the
		// point's road, and off it to the point.
		static List<Vector3> Rota(Vector3 bas, Vector3 hedef)
		{
			bas.y = hedef.y = 0;
			Vector3 b1 = YolaIn(bas), h1 = YolaIn(hedef), k1 = Kavsak(b1, h1), k2 = Kavsak(h1, k1);
			return new List<Vector3> { b1, k1, new Vector3(k2.x, 0, k1.z), k2, h1, hedef };
		}

		static float EnYakin(float[] l, float v) { return l.OrderBy(a => Math.Abs(a - v)).First(); }

		static Vector3 YolaIn(Vector3 p)
		{
			Vector3 a = new Vector3(Mathf.Clamp(p.x, Sahne.YolX[0], Sahne.YolX.Last()), 0, EnYakin(Sahne.YolZ, p.z));
			Vector3 b = new Vector3(EnYakin(Sahne.YolX, p.x), 0, Mathf.Clamp(p.z, Sahne.YolZ[0], Sahne.YolZ.Last()));
			return Vector3.Distance(a, p) < Vector3.Distance(b, p) ? a : b;
		}

		// The junction on the road through y that leads best toward h.
		static Vector3 Kavsak(Vector3 y, Vector3 h)
		{
			if (Sahne.YolZ.Contains(y.z)) return new Vector3(Sahne.YolX.OrderBy(x => Math.Abs(y.x - x) + Math.Abs(x - h.x)).ThenBy(x => Math.Abs(y.x - x)).First(), 0, y.z);
			return new Vector3(y.x, 0, Sahne.YolZ.OrderBy(z => Math.Abs(y.z - z) + Math.Abs(z - h.z)).ThenBy(z => Math.Abs(y.z - z)).First());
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
