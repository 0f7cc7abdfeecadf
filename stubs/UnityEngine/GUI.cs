// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI and the screen. Nothing is
// drawn: each draw of a Repaint pass is recorded (texture name or text, rect on the screen) for
// the start's screen listing, or kept by the active render texture while one is set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleToFit = 2 }
	public enum ScreenOrientation { LandscapeLeft = 3, AutoRotation = 5 }
	public enum TouchScreenKeyboardType { Default }

	/// <summary>One thing drawn in the last Repaint pass.</summary>
	public class GuiDrawing
	{
		public string Texture;
		public string Text;
		public Rect Rect;
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	public class GUIStyle
	{
		public int fontSize;
		/// <summary>A plain size: each character half the font size wide, one line the font size high.</summary>
		public Vector2 CalcSize(GUIContent c)
		{
			int f = fontSize > 0 ? fontSize : 12;
			return new Vector2((c.text ?? string.Empty).Length * f * 0.5f, f * 1.2f);
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle textField = new GUIStyle();
		public GUIStyle textArea = new GUIStyle();
	}

	public static class GUI
	{
		static GUISkin varsayilan = new GUISkin();
		static GUISkin secili;
		public static GUISkin skin { get { return secili ?? varsayilan; } set { secili = value; } }
		public static Color color = Color.white;
		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		static Stack<Rect> gruplar = new Stack<Rect>();
		static List<GuiDrawing> cizimler = new List<GuiDrawing>(), sonCizimler = new List<GuiDrawing>();
		static string sonrakiAd, odak = string.Empty;
		static int kontrolSay;
		static string yazilan;

		/// <summary>What the last Repaint pass drew, in drawing order.</summary>
		public static List<GuiDrawing> Drawings { get { return sonCizimler; } }
		/// <summary>Text typed on the keyboard: the focused text field takes it; '\b' deletes a character.</summary>
		public static void Type(string metin) { yazilan = (yazilan ?? string.Empty) + metin; }

		internal static void Temizle() { secili = null; color = Color.white; depth = 0; matrix = Matrix4x4.identity; gruplar.Clear(); cizimler = new List<GuiDrawing>(); sonCizimler = new List<GuiDrawing>(); odak = string.Empty; yazilan = null; }
		internal static void CizimBasla() { cizimler = new List<GuiDrawing>(); }
		internal static void GecisBasla()
		{
			gruplar.Clear(); matrix = Matrix4x4.identity; color = Color.white; depth = 0; kontrolSay = 0; sonrakiAd = null;
			if (Event.current.type == EventType.Repaint) sonCizimler = cizimler;
		}
		internal static Vector2 GrupKayma()
		{
			Vector2 k = Vector2.zero;
			foreach (Rect r in gruplar) k += new Vector2(r.x, r.y);
			return k;
		}

		static void Kaydet(Rect r, string tex, string yazi)
		{
			if (Event.current == null || Event.current.type != EventType.Repaint) return;
			Vector2 k = GrupKayma();
			Rect ekran = new Rect(r.x + k.x, r.y + k.y, r.width, r.height);
			foreach (Rect g in gruplar)
			{
				float x1 = Math.Max(ekran.xMin, g.xMin), x2 = Math.Min(ekran.xMax, g.xMax);
				float y1 = Math.Max(ekran.yMin, g.yMin), y2 = Math.Min(ekran.yMax, g.yMax);
				if (x2 < x1 || y2 < y1 || (x2 == x1 && ekran.width > 0) || (y2 == y1 && ekran.height > 0)) return;
				ekran = new Rect(x1, y1, x2 - x1, y2 - y1);
			}
			// GUI.matrix moves only the rect's centre, and the width and height stay as they were.
			// A scaled or rotated draw is therefore listed upright and unscaled, unlike Unity,
			// which transforms the whole drawing.
			Vector3 m = matrix.MultiplyPoint3x4(new Vector3(ekran.center.x, ekran.center.y, 0));
			ekran.x = m.x - ekran.width / 2; ekran.y = m.y - ekran.height / 2;
			GuiDrawing cizim = new GuiDrawing { Texture = tex, Text = yazi, Rect = ekran };
			if (RenderTexture.active != null) RenderTexture.active.cizimler.Add(cizim);
			else cizimler.Add(cizim);
		}

		public static void DrawTexture(Rect r, Texture t) { DrawTexture(r, t, ScaleMode.StretchToFill); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode s) { if (t == null) Debug.LogWarning("null texture passed to GUI.DrawTexture"); else Kaydet(r, t.name, null); }
		public static void Label(Rect r, string t) { Kaydet(r, null, t); }

		public static void BeginGroup(Rect r)
		{
			Vector2 k = GrupKayma();
			gruplar.Push(new Rect(r.x + k.x, r.y + k.y, r.width, r.height));
		}
		public static void EndGroup() { if (gruplar.Count > 0) gruplar.Pop(); }

		public static void SetNextControlName(string ad) { sonrakiAd = ad; }
		public static string GetNameOfFocusedControl() { return odak.StartsWith("#") ? string.Empty : odak; }

		public static string TextField(Rect r, string t) { return Alan(r, t, skin.textField); }
		public static string TextArea(Rect r, string t) { return Alan(r, t, skin.textArea); }

		static string Alan(Rect r, string t, GUIStyle s)
		{
			string ad = sonrakiAd ?? "#" + kontrolSay;
			sonrakiAd = null; kontrolSay++;
			Event e = Event.current;
			if (e != null && e.type == EventType.MouseDown) odak = r.Contains(e.mousePosition) ? ad : (odak == ad ? string.Empty : odak);
			// Unity takes typing from KeyDown events. Here the text from GUI.Type is applied all
			// at once to the focused field in whichever pass comes next, a Layout pass included.
			if (odak == ad && yazilan != null)
			{
				foreach (char h in yazilan) t = h == '\b' ? (string.IsNullOrEmpty(t) ? string.Empty : t.Substring(0, t.Length - 1)) : (t ?? string.Empty) + h;
				yazilan = null;
			}
			Kaydet(r, null, t);
			return t ?? string.Empty;
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float aci, Vector2 pivot)
		{
			Matrix4x4 t = Matrix4x4.TRS(new Vector3(pivot.x, pivot.y, 0), Quaternion.Euler(0, 0, aci), Vector3.one);
			Matrix4x4 g = Matrix4x4.TRS(new Vector3(-pivot.x, -pivot.y, 0), Quaternion.identity, Vector3.one);
			GUI.matrix = t * g * GUI.matrix;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToLandscapeLeft, autorotateToLandscapeRight, autorotateToPortrait, autorotateToPortraitUpsideDown;
		/// <summary>
		/// The size changes at once, unlike Unity, where a resolution switch takes effect only when
		/// the current frame ends. The fullscreen flag is ignored.
		/// </summary>
		public static void SetResolution(int w, int h, bool tam) { width = w; height = h; }
		internal static void Temizle() { width = 1280; height = 720; }
	}

	public class TouchScreenKeyboard
	{
		/// <summary>A desktop player has no on-screen keyboard: typing reaches the focused field.</summary>
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType t) { return new TouchScreenKeyboard(); }
	}
}
