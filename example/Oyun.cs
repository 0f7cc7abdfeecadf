using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace Baslangic
{
	/// <summary>
	/// The start: it plays the engine's part and no more. It builds the start scene, runs the
	/// player loop, delivers input and lists what the last frame drew.
	/// </summary>
	public class Oyun
	{
		public Oyun()
		{
			PlayerLoop.Reset();
			PlayerLoop.LoadScene(Sahne.BaslangicKur);
		}

		public guiScr Gui { get { GameObject g = GameObject.Find("GUIEkran"); return g == null ? null : g.GetComponent<guiScr>(); } }
		public genScr Gen { get { GameObject g = GameObject.Find("kameraMerkez"); return g == null ? null : g.GetComponent<genScr>(); } }

		public void Kare()
		{
			PlayerLoop.Frame();
			PlayerPrefs.Save();
		}

		/// <summary>Runs s seconds of game time.</summary>
		public void Bekle(float s)
		{
			for (int i = 0, n = Math.Max(1, (int)Math.Round(s * 30)); i < n; i++) Kare();
		}

		/// <summary>Runs frames until the loading screen is gone and the fly-in has ended, or the limit runs out.</summary>
		public bool Yukle(float sinir = 120)
		{
			for (int i = 0; i < sinir * 30; i++)
			{
				Kare();
				if (Gui != null && Gui.durum == "oyunda" && Gen != null && Gen.kameraDurum == "sirket") { Bekle(0.5f); return true; }
			}
			return false;
		}

		// Positions are screen fractions with y from the top, as the game's GUI counts them.
		static void Fare(float x, float y) { Input.SetMouse(x * Screen.width, (1 - y) * Screen.height); }

		// A press reaches OnGUI in its frame and Update in the next, so two frames run.
		public void Bas(float x, float y) { Fare(x, y); Input.Press(); Kare(); Kare(); }
		public void Cek(float x, float y) { Fare(x, y); Kare(); }
		public void Birak() { Input.Release(); Kare(); Kare(); }
		/// <summary>Moves to the point in the frame of the release, so a flick ends with a drag.</summary>
		public void Birak(float x, float y) { Fare(x, y); Birak(); }
		public void Dokun(float x, float y) { Bas(x, y); Birak(); Bekle(0.2f); }
		public void Tus(KeyCode k) { Input.Key(k); Kare(); Kare(); }
		public void Yaz(string metin) { GUI.Type(metin); Kare(); }

		/// <summary>What the last frame drew: texts, and textures with their centre as screen fractions.</summary>
		public string Ekran()
		{
			StringBuilder sb = new StringBuilder();
			HashSet<string> goruldu = new HashSet<string>();
			foreach (GuiDrawing c in GUI.Drawings)
			{
				float x = c.Rect.center.x / Screen.width, y = c.Rect.center.y / Screen.height;
				string satir = c.Text != null
					? string.Format(CultureInfo.InvariantCulture, "yazi  {0:0.00} {1:0.00}  {2}", x, y, c.Text)
					: string.Format(CultureInfo.InvariantCulture, "doku  {0:0.00} {1:0.00}  {2}", x, y, c.Texture);
				if (goruldu.Add(satir)) sb.AppendLine(satir);
			}
			return sb.ToString();
		}

		/// <summary>The state a player sees: money, keys, level and where the game is.</summary>
		public string Durum()
		{
			guiScr g = Gui;
			if (g == null) return "durum: yok";
			genScr gen = Gen;
			string tasit = gen == null || gen.tasitObj == null ? "-" : string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.00}, {2:0.00}) {3} guc {4:0.00}", gen.tasitObj.name, gen.tasitObj.position.x, gen.tasitObj.position.z, gen.tasitScrD.hareketDurum, gen.tasitScrD.tasitGuc);
			return string.Format(CultureInfo.InvariantCulture, "durum: {0} kamera: {1} para: {2} anahtar: {3} seviye: {4} seviyeoran: {5} ogretici: {6} panel: {7}/{8} tasit: {9}",
				g.durum, gen == null ? "-" : gen.kameraDurum, g.para, g.anahtar, g.seviye, g.seviyeOran, PlayerPrefs.GetInt("ogretici"), g.panelIslem, g.miniPanelIslem, tasit);
		}
	}
}
