// Stand-in for the Unity engine (UnityEngine, UnityEngine.Audio, UnityEngine.Rendering): the
// built-in components. No renderer, physics engine or sound device stands behind them; they keep
// plain state, and Physics.Raycast tests rays against the scene's box colliders.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On }
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		Dictionary<string, float> degerler = new Dictionary<string, float>();
		/// <summary>
		/// Any name is accepted and gives true, where Unity gives false for a parameter the mixer
		/// doesn't expose. GetFloat here finds only values set earlier.
		/// </summary>
		public bool SetFloat(string ad, float v) { degerler[ad] = v; return true; }
		public bool GetFloat(string ad, out float v) { return degerler.TryGetValue(ad, out v); }
	}
}

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] paylasilan = new Material[] { new Material((Shader)null) { name = "Default-Material" } };
		bool kendi;
		public bool enabled = true;
		public ShadowCastingMode shadowCastingMode = ShadowCastingMode.On;

		public Material[] sharedMaterials { get { return (Material[])paylasilan.Clone(); } set { paylasilan = (Material[])value.Clone(); kendi = false; } }
		public Material sharedMaterial { get { return paylasilan.Length > 0 ? paylasilan[0] : null; } set { paylasilan = new Material[] { value }; kendi = false; } }
		// The first use of material(s) gives this renderer its own copies, as the engine does.
		public Material[] materials
		{
			get { Kendin(); return (Material[])paylasilan.Clone(); }
			set { paylasilan = (Material[])value.Clone(); kendi = true; }
		}
		public Material material
		{
			get { Kendin(); return paylasilan.Length > 0 ? paylasilan[0] : null; }
			set { if (paylasilan.Length == 0) paylasilan = new Material[1]; else paylasilan = (Material[])paylasilan.Clone(); paylasilan[0] = value; kendi = true; }
		}
		void Kendin()
		{
			if (kendi) return;
			kendi = true;
			paylasilan = Array.ConvertAll(paylasilan, m => m == null ? null : new Material(m));
		}
		internal void KopyaHazirla() { paylasilan = (Material[])paylasilan.Clone(); kendi = false; }
	}

	public class MeshRenderer : Renderer { }

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A box around the object's position, turned and scaled with it.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
	}

	public class Projector : Behaviour
	{
		public Material material = new Material((Shader)null);
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
		public float length = 1;
	}

	/// <summary>Plays no frames: a clip plays for its length (1 s by default) of game time.</summary>
	public class Animation : Behaviour, System.Collections.IEnumerable
	{
		Dictionary<string, AnimationState> durumlar = new Dictionary<string, AnimationState>();
		string calan;
		float bitis;
		public AnimationState this[string ad]
		{
			// Unity gives null for a clip name it lacks; here any name creates a state with length
			// 1 and speed 1.
			get { AnimationState s; if (!durumlar.TryGetValue(ad, out s)) { s = new AnimationState { name = ad }; durumlar[ad] = s; } return s; }
		}
		/// <summary>
		/// Unity returns false when no such clip exists; here Play always succeeds.
		/// </summary>
		public bool Play(string ad) { calan = ad; AnimationState s = this[ad]; bitis = Time.time + s.length / Math.Max(0.0001f, Math.Abs(s.speed)); return true; }
		public bool isPlaying { get { return calan != null && Time.time < bitis; } }
		public bool IsPlaying(string ad) { return calan == ad && isPlaying; }
		internal void KopyaHazirla() { durumlar = new Dictionary<string, AnimationState>(); calan = null; }
		public System.Collections.IEnumerator GetEnumerator() { return new List<AnimationState>(durumlar.Values).GetEnumerator(); }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool isPlaying;
		bool duraklatildi;
		public void Stop() { isPlaying = false; duraklatildi = false; }
		public void Pause() { if (isPlaying) { isPlaying = false; duraklatildi = true; } }
		public void UnPause() { if (duraklatildi) { isPlaying = true; duraklatildi = false; } }
	}

	public struct Ray
	{
		public Vector3 origin;
		Vector3 yon;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; yon = direction.normalized; }
		public Vector3 direction { get { return yon; } set { yon = value.normalized; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Vector3 o, Vector3 d, out RaycastHit h, float uzaklik) { return Raycast(o, d, out h, uzaklik, DefaultRaycastLayers); }
		public static bool Raycast(Ray r, out RaycastHit h, float uzaklik, int maske) { return Raycast(r.origin, r.direction, out h, uzaklik, maske); }

		public static bool Raycast(Vector3 o, Vector3 d, out RaycastHit h, float uzaklik, int maske)
		{
			h = new RaycastHit();
			d = d.normalized;
			if (d == Vector3.zero) return false;
			float enYakin = float.PositiveInfinity;
			foreach (GameObject g in PlayerLoop.TumNesneler(true))
			{
				if (!g.activeInHierarchy || ((1 << g.layer) & maske) == 0) continue;
				// Only box colliders are tested. A MeshCollider or any other collider is passed
				// over, though Unity's raycast would hit it.
				foreach (BoxCollider b in g.GetComponents<BoxCollider>())
				{
					if (!b.enabled) continue;
					// The box turns and scales with its object: the ray is tested in the box's frame.
					Vector3 s = g.transform.lossyScale;
					if (s.x == 0 || s.y == 0 || s.z == 0) continue;
					Quaternion ters = Quaternion.Inverse(g.transform.rotation);
					Vector3 yo = ters * (o - g.transform.position), yd = ters * d;
					yo = new Vector3(yo.x / s.x, yo.y / s.y, yo.z / s.z);
					yd = new Vector3(yd.x / s.x, yd.y / s.y, yd.z / s.z);
					float t; Vector3 n;
					if (Kutu(yo, yd, b.center - b.size / 2, b.center + b.size / 2, out t, out n) && t <= uzaklik && t < enYakin)
					{
						enYakin = t;
						h.point = o + d * t; h.normal = (g.transform.rotation * n).normalized; h.distance = t; h.collider = b;
					}
				}
			}
			return enYakin < float.PositiveInfinity;
		}

		// Slab test of a ray against a box; as in the engine, a ray that starts inside does not hit it.
		static bool Kutu(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float t, out Vector3 n)
		{
			float giris = float.NegativeInfinity, cikis = float.PositiveInfinity;
			int girisEksen = 0;
			t = 0; n = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < min[i] || o[i] > max[i]) return false; continue; }
				float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
				if (t1 > t2) { float k = t1; t1 = t2; t2 = k; }
				if (t1 > giris) { giris = t1; girisEksen = i; }
				if (t2 < cikis) cikis = t2;
				if (giris > cikis) return false;
			}
			if (giris < 0) return false;
			t = giris;
			n[girisEksen] = -Math.Sign(d[girisEksen]);
			return true;
		}
	}

	/// <summary>A plain pinhole camera over the whole screen.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float farClipPlane = 1000;
		public RenderTexture targetTexture;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in PlayerLoop.TumNesneler(true))
					if (g.tag == "MainCamera" && g.activeInHierarchy) { Camera c = g.GetComponent<Camera>(); if (c != null && c.enabled) return c; }
				return null;
			}
		}

		/// <summary>
		/// The focal length always comes from Screen.height, even when a targetTexture is set,
		/// where Unity would use the target's size. With 60° and 720 px it is 360 / tan 30° ≈ 623.5
		/// px.
		/// </summary>
		float Odak { get { return Screen.height / 2f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 k = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			if (Math.Abs(k.z) < 1e-6f) k.z = 1e-6f;
			float f = Odak;
			return new Vector3(Screen.width / 2f + k.x * f / k.z, Screen.height / 2f + k.y * f / k.z, k.z);
		}

		public Ray ScreenPointToRay(Vector3 s)
		{
			float f = Odak;
			Vector3 d = new Vector3((s.x - Screen.width / 2f) / f, (s.y - Screen.height / 2f) / f, 1);
			return new Ray(transform.position, transform.rotation * d);
		}

		/// <summary>No renderer: the target keeps its pixels.</summary>
		public void Render() { }
	}
}
