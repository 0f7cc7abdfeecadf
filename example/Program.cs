/*
 * Either runs the map-tile tool, when the first argument is haritaUret, or drives the game through
 * Oyun from standard input. Main loads the game, prints the screen listing and the state, and then
 * handles one command per line. Each command line calls one Oyun method and, on success, prints
 * the state again. HaritaUret builds the tool scene, runs frames until the sea texture appears,
 * then reports the mesh, texture and child counts.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Baslangic
{
	/// <summary>
	/// dotnet run --project example: loads the game into the company view, prints the screen
	/// listing, then reads commands from standard input: dokun X Y, bas X Y, cek X Y, birak [X Y],
	/// tus K, yaz METIN, bekle S, ekran.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length > 0 && args[0] == "haritaUret") return HaritaUret();
			Oyun oyun = new Oyun();
			if (!oyun.Yukle()) Console.WriteLine("yukleme bitmedi");
			Console.Write(oyun.Ekran());
			Console.WriteLine(oyun.Durum());
			string satir;
			while ((satir = Console.ReadLine()) != null)
			{
				// At most two parts: the command word and the rest kept whole, so yaz keeps its
				// spaces; s splits the rest again for numbers.
				string[] p = satir.Trim().Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
				if (p.Length == 0) continue;
				string arg = p.Length > 1 ? p[1] : string.Empty;
				string[] s = arg.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				try
				{
					switch (p[0])
					{
						case "dokun": oyun.Dokun(Sayi(s[0]), Sayi(s[1])); break;
						case "bas": oyun.Bas(Sayi(s[0]), Sayi(s[1])); break;
						case "cek": oyun.Cek(Sayi(s[0]), Sayi(s[1])); break;
						case "birak": if (s.Length > 1) oyun.Birak(Sayi(s[0]), Sayi(s[1])); else oyun.Birak(); break;
						// Parsing ignores case; an unknown key name throws ArgumentException,
						// caught below.
						case "tus": oyun.Tus((KeyCode)Enum.Parse(typeof(KeyCode), arg, true)); break;
						case "yaz": oyun.Yaz(arg); break;
						case "bekle": oyun.Bekle(Sayi(s[0])); break;
						case "ekran": Console.Write(oyun.Ekran()); break;
						// continue, unlike break, skips the state line after an unknown command.
						default: Console.WriteLine("bilinmeyen komut: " + p[0]); continue;
					}
				}
				catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
				{
					// A missing argument (s[1] out of range) or a bad number ends here, and the
					// state is not printed.
					Console.WriteLine("komut anlasilmadi: " + satir);
					continue;
				}
				Console.WriteLine(oyun.Durum());
			}
			return 0;
		}

		/// <summary>
		/// Invariant culture, so "0.5" parses the same under any locale.
		/// </summary>
		static float Sayi(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		/// <summary>dotnet run --project example -- haritaUret: the map-tile tool's scene, run until the tile is built.</summary>
		static int HaritaUret()
		{
			PlayerLoop.Reset();
			PlayerLoop.LoadScene(Sahne.HaritaUretKur);
			Renderer kare = GameObject.Find("harita").GetComponent<Renderer>();
			// Stops once material 1 has its sea texture, or after 3000 frames.
			for (int i = 0; i < 3000 && kare.materials[1].GetTexture("_DenizM") == null; i++) PlayerLoop.Frame();
			PlayerLoop.Frame();
			Mesh mesh = kare.GetComponent<MeshFilter>().mesh;
			Console.WriteLine("harita karesi: " + mesh.vertices.Length + " kose, " + mesh.triangles.Length / 3 + " ucgen, ekran " + Screen.width + "x" + Screen.height);
			foreach (string ad in new string[] { "_ToprakM", "_Renk", "_DenizM" })
			{
				// _DenizM is read from the second material, the other two from the first.
				Texture2D t = (Texture2D)kare.materials[ad == "_DenizM" ? 1 : 0].GetTexture(ad);
				Color[] p = t == null ? new Color[0] : t.GetPixels();
				int dolu = 0;
				foreach (Color c in p) if (c.a > 0) dolu++;
				Console.WriteLine(ad + ": " + (t == null ? "yok" : t.width + "x" + t.height + ", " + dolu + " dolu piksel"));
			}
			int yol = 0, bina = 0;
			foreach (Transform c in kare.transform) { if (c.name == "yolcizgi") yol++; if (c.name.StartsWith("bina")) bina++; }
			Console.WriteLine("yol cizgisi: " + yol + ", bina: " + bina);
			return 0;
		}
	}
}
