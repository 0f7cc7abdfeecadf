// Stand-in for the Unity engine (UnityEngine): assets and Resources. There is no art here: a
// texture, clip, material, mesh or shader is a blank placeholder named by the last part of its
// path; prefabs are the GameObjects the start registers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FilterMode { Point }
	public enum TextureWrapMode { Clamp }
	public enum TextureFormat { ARGB32 = 5 }
	public enum RenderTextureFormat { ARGB32 = 0, Default = 7 }

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public FilterMode filterMode;
		public TextureWrapMode wrapMode;
	}

	public class Texture2D : Texture
	{
		/// <summary>The plain size of a placeholder texture.</summary>
		public const int PlaceholderSize = 256;
		Color[] pikseller;
		public Texture2D(int w, int h) { width = w; height = h; pikseller = new Color[w * h]; }
		public Texture2D(int w, int h, TextureFormat f, bool mipmap) : this(w, h) { }
		public Color[] GetPixels() { return (Color[])pikseller.Clone(); }
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pikseller[y * width + x] = c; }
		public void SetPixels(Color[] c)
		{
			if (c == null || c.Length != pikseller.Length) throw new ArgumentException("Array size must be at least width*height");
			pikseller = (Color[])c.Clone();
		}
		/// <summary>
		/// Apply does nothing here, unlike Unity, which uploads the pixels to the GPU.
		/// </summary>
		public void Apply() { }
		/// <summary>No renderer stands behind RenderTexture.active: the pixels read stay clear, and
		/// the texture is named by the texts drawn into that part of the render texture.</summary>
		public void ReadPixels(Rect r, int x, int y)
		{
			for (int j = 0; j < (int)r.height; j++) for (int i = 0; i < (int)r.width; i++) SetPixel(x + i, y + j, Color.clear);
			RenderTexture rt = RenderTexture.active;
			// When no render texture is active, Unity reads from the screen; here the area is only
			// cleared, and the name is left as it was.
			if (rt == null) return;
			List<string> yazilar = new List<string>();
			foreach (GuiDrawing c in rt.cizimler)
				if (c.Text != null && c.Rect.xMin < r.xMax && c.Rect.xMax > r.xMin && rt.height - c.Rect.yMax < r.yMax && rt.height - c.Rect.yMin > r.yMin && !yazilar.Contains(c.Text)) yazilar.Add(c.Text);
			name = string.Join(" ", yazilar);
		}
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active;
		internal List<GuiDrawing> cizimler = new List<GuiDrawing>();
		public RenderTexture(int w, int h, int depth, RenderTextureFormat f) { width = w; height = h; }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Unity gives null for a shader name it doesn't know; here any name gives a new shader of
		/// that name.
		/// </summary>
		public static Shader Find(string ad) { return new Shader { name = ad }; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		Dictionary<string, float> sayilar = new Dictionary<string, float>();
		Dictionary<string, Texture> dokular = new Dictionary<string, Texture>();
		public Material(Shader s) { shader = s; name = s == null ? string.Empty : s.name; }
		public Material(Material m)
		{
			name = m.name; shader = m.shader; color = m.color; mainTexture = m.mainTexture; mainTextureScale = m.mainTextureScale;
			sayilar = new Dictionary<string, float>(m.sayilar); dokular = new Dictionary<string, Texture>(m.dokular);
		}
		public void SetFloat(string ad, float v) { sayilar[ad] = v; }
		public float GetFloat(string ad) { float v; return sayilar.TryGetValue(ad, out v) ? v : 0; }
		public void SetTexture(string ad, Texture t) { if (ad == "_MainTex") mainTexture = t; else dokular[ad] = t; }
		public Texture GetTexture(string ad) { Texture t; return ad == "_MainTex" ? mainTexture : dokular.TryGetValue(ad, out t) ? t : null; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector3[] normals = new Vector3[0];
		public Vector4[] tangents = new Vector4[0];
		public Vector2[] uv = new Vector2[0];
		public int[] triangles = new int[0];
		public void RecalculateNormals()
		{
			Vector3[] n = new Vector3[vertices.Length];
			for (int i = 0; i + 2 < triangles.Length; i += 3)
			{
				Vector3 a = vertices[triangles[i]], b = vertices[triangles[i + 1]], c = vertices[triangles[i + 2]];
				Vector3 y = Vector3.Cross(b - a, c - a);
				n[triangles[i]] += y; n[triangles[i + 1]] += y; n[triangles[i + 2]] += y;
			}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			normals = n;
		}
	}

	public class AudioClip : Object
	{
	}

	public static class Resources
	{
		static Dictionary<string, Object> kayitli = new Dictionary<string, Object>();
		static Dictionary<string, Type> klasorTur = new Dictionary<string, Type>();
		static Dictionary<string, Object> uretilen = new Dictionary<string, Object>();

		/// <summary>Registers a prefab or asset under its Resources path. A prefab built inside
		/// build() stays out of the scene and runs no scripts.</summary>
		public static GameObject RegisterPrefab(string yol, Action<GameObject> kur)
		{
			bool once = PlayerLoop.prefabModu;
			PlayerLoop.prefabModu = true;
			try
			{
				GameObject g = new GameObject(yol.Substring(yol.LastIndexOf('/') + 1));
				kur(g);
				kayitli[yol] = g;
				return g;
			}
			finally { PlayerLoop.prefabModu = once; }
		}
		public static void Register(string yol, Object o) { kayitli[yol] = o; }
		/// <summary>Says what kind of asset an untyped Load finds under a path prefix.</summary>
		public static void RegisterKind(string onek, Type tur) { klasorTur[onek] = tur; }
		internal static void Temizle() { kayitli.Clear(); klasorTur.Clear(); uretilen.Clear(); }

		public static Object Load(string yol)
		{
			Object o;
			if (kayitli.TryGetValue(yol, out o)) return o;
			// An untyped Load in Unity returns whatever asset is stored at the path. Here the kind
			// comes from the longest matching RegisterKind key, and is GameObject if no key
			// matches. A key starting with * matches any path ending in the rest of that key.
			Type tur = typeof(GameObject);
			int en = -1;
			foreach (KeyValuePair<string, Type> k in klasorTur)
				if ((yol.StartsWith(k.Key) || (k.Key.StartsWith("*") && yol.EndsWith(k.Key.Substring(1)))) && k.Key.Length > en) { tur = k.Value; en = k.Key.Length; }
			return Load(yol, tur);
		}

		public static Object Load(string yol, Type tur)
		{
			Object o;
			// One path can hold assets of several kinds, as in the engine.
			if (kayitli.TryGetValue(yol, out o) && tur.IsInstanceOfType(o)) return o;
			string anahtar = tur.Name + ":" + yol;
			if (uretilen.TryGetValue(anahtar, out o)) return o;
			string ad = yol.Substring(yol.LastIndexOf('/') + 1);
			// Unity's Resources.Load gives null where no asset exists. Here any path of these
			// kinds gives a blank placeholder, made once for each kind and path and then reused.
			if (tur == typeof(Texture) || tur == typeof(Texture2D)) o = new Texture2D(Texture2D.PlaceholderSize, Texture2D.PlaceholderSize);
			else if (tur == typeof(RenderTexture)) o = new RenderTexture(Texture2D.PlaceholderSize, Texture2D.PlaceholderSize, 24, RenderTextureFormat.Default);
			else if (tur == typeof(AudioClip)) o = new AudioClip();
			else if (tur == typeof(Material)) o = new Material((Shader)null);
			else if (tur == typeof(Mesh)) o = new Mesh();
			else if (tur == typeof(Shader)) o = new Shader();
			else if (tur == typeof(GameObject) || tur == typeof(Object)) o = RegisterPrefab(yol, g => { });
			else return null;
			o.name = ad;
			uretilen[anahtar] = o;
			return o;
		}
	}
}
