// Stand-in for the Unity engine (UnityEngine): input, events and the time of the player loop.
// The start sets the mouse and the "Fire1" button; a desktop player has no touches.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }
	public enum EventType { MouseDown = 0, MouseUp = 1, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8 }

	public struct Touch
	{
		public Vector2 position;
	}

	public class Event
	{
		public static Event current;
		public EventType type;
		internal Vector2 ekranPoz;
		public KeyCode keyCode;
		internal Event(EventType t) { type = t; ekranPoz = Input.GuiPoz(); }
		/// <summary>The pointer in the current GUI space: y from the top, less the open groups' offset.</summary>
		public Vector2 mousePosition { get { return ekranPoz - GUI.GrupKayma(); } }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		static bool basili, inis, cikis;
		static List<Event> bekleyen = new List<Event>();
		static List<Event> sonOlaylar = new List<Event>();
		static HashSet<KeyCode> tusCikis = new HashSet<KeyCode>();

		internal static void Temizle()
		{
			mousePosition = Vector3.zero; basili = inis = cikis = false;
			bekleyen.Clear(); sonOlaylar.Clear(); tusCikis.Clear();
		}

		internal static Vector2 GuiPoz() { return new Vector2(mousePosition.x, Screen.height - mousePosition.y); }

		/// <summary>Moves the mouse, in pixels with y from the bottom as the engine reports it.</summary>
		public static void SetMouse(float x, float y) { mousePosition = new Vector3(x, y, 0); }
		/// <summary>Presses "Fire1" at the mouse: OnGUI gets MouseDown this frame, Update sees it next frame.</summary>
		public static void Press() { bekleyen.Add(new Event(EventType.MouseDown)); }
		/// <summary>Releases "Fire1" at the mouse.</summary>
		public static void Release() { bekleyen.Add(new Event(EventType.MouseUp)); }
		/// <summary>Presses and releases a key.</summary>
		public static void Key(KeyCode k)
		{
			Event d = new Event(EventType.KeyDown); d.keyCode = k; bekleyen.Add(d);
			Event u = new Event(EventType.KeyUp); u.keyCode = k; bekleyen.Add(u);
		}

		// Start of a frame: what the last frame's events did is what Update now reports.
		internal static void KareBasi()
		{
			inis = cikis = false; tusCikis.Clear();
			foreach (Event e in sonOlaylar)
			{
				if (e.type == EventType.MouseDown) { basili = true; inis = true; }
				else if (e.type == EventType.MouseUp) { basili = false; cikis = true; }
				else if (e.type == EventType.KeyUp) tusCikis.Add(e.keyCode);
			}
			sonOlaylar.Clear();
		}
		// The events that OnGUI gets at the end of this frame.
		internal static List<Event> KareOlaylari()
		{
			List<Event> l = new List<Event>(bekleyen);
			bekleyen.Clear();
			sonOlaylar.AddRange(l);
			return l;
		}

		public static bool GetButton(string ad) { return ad == "Fire1" && basili; }
		public static bool GetButtonDown(string ad) { return ad == "Fire1" && inis; }
		public static bool GetButtonUp(string ad) { return ad == "Fire1" && cikis; }
		public static bool GetKeyUp(KeyCode k) { return tusCikis.Contains(k); }
		public static float GetAxis(string ad) { return 0; }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int i) { throw new ArgumentException("Index out of bounds."); }
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 30f; } }
		public static float time { get; private set; }
		public static float fixedTime { get { return time; } }
		public static int frameCount { get; private set; }
		internal static void Ilerle() { frameCount++; if (frameCount > 1) time += deltaTime; }
		internal static void Temizle() { time = 0; frameCount = 0; }
	}
}
