// Stand-in for the Unity engine (UnityEngine): objects, the scene hierarchy and components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int sonId;
		int id = ++sonId;
		internal bool yokEdildi;
		string ad = string.Empty;
		public virtual string name { get { return ad; } set { ad = value ?? string.Empty; } }
		public override int GetHashCode() { return id; }
		public override bool Equals(object o) { return o is Object && ((Object)o).id == id; }

		static bool Yok(Object o) { return (object)o == null || o.yokEdildi; }
		public static bool operator ==(Object a, Object b) { bool ay = Yok(a), by = Yok(b); if (ay || by) return ay && by; return a.id == b.id; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Yok(o); }

		internal Object Kopya() { Object k = (Object)MemberwiseClone(); k.id = ++sonId; return k; }

		public static void Destroy(Object o) { Destroy(o, 0); }
		public static void Destroy(Object o, float t) { if (!Yok(o)) PlayerLoop.YokEt(o, t); }
		public static void DestroyImmediate(Object o) { if (!Yok(o)) PlayerLoop.HemenYokEt(o); }
		public static void DontDestroyOnLoad(Object o)
		{
			if (Yok(o)) return;
			GameObject g = o is Component ? ((Component)o).gameObject : o as GameObject;
			if (g != null) g.transform.root.gameObject.kalici = true;
		}

		public static Object Instantiate(Object o) { return Kopyala.Yap(o, null, null); }
		public static T Instantiate<T>(T o) where T : Object { return (T)Kopyala.Yap(o, null, null); }
		public static T Instantiate<T>(T o, Vector3 p, Quaternion r) where T : Object { return (T)Kopyala.Yap(o, p, r); }

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject g in PlayerLoop.TumNesneler(false)) foreach (Component c in g.bilesenler) if (c is T && !c.yokEdildi) return (T)(Object)c;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool inactive) { return go.GetComponentsInChildren<T>(inactive); }
	}

	public class Behaviour : Component
	{
		bool acik = true;
		public bool enabled
		{
			get { return acik; }
			set
			{
				if (acik == value) return;
				acik = value;
				if (go != null && go.activeInHierarchy && this is MonoBehaviour) PlayerLoop.Mesaj(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class GameObject : Object
	{
		internal List<Component> bilesenler = new List<Component>();
		internal bool aktif = true;
		internal bool kalici;
		internal bool prefab;
		Transform tr;
		/// <summary>
		/// The tag is a plain field here and accepts any string. Unity throws when it is set to a
		/// tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public bool isStatic;

		public GameObject(string ad)
		{
			name = ad;
			tr = new Transform();
			tr.go = this;
			bilesenler.Add(tr);
			PlayerLoop.KokEkle(this);
		}
		internal void TransformAta(Transform t) { tr = t; }

		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return aktif; } }
		public bool activeInHierarchy { get { return aktif && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool deger)
		{
			if (aktif == deger) return;
			bool once = activeInHierarchy;
			aktif = deger;
			bool sonra = activeInHierarchy;
			if (once != sonra) PlayerLoop.AktiflikDegisti(this, sonra);
		}


		public T GetComponent<T>()
		{
			foreach (Component c in bilesenler) if (c is T && !c.yokEdildi) return (T)(object)c;
			return default(T);
		}
		public T[] GetComponents<T>()
		{
			List<T> l = new List<T>();
			foreach (Component c in bilesenler) if (c is T && !c.yokEdildi) l.Add((T)(object)c);
			return l.ToArray();
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool inactive)
		{
			List<T> l = new List<T>();
			Topla(this, l, inactive);
			return l.ToArray();
		}
		static void Topla<T>(GameObject g, List<T> l, bool inactive)
		{
			if (g.yokEdildi || (!inactive && !g.aktif)) return;
			foreach (Component c in g.bilesenler) if (c is T && !c.yokEdildi) l.Add((T)(object)c);
			foreach (Transform t in g.tr.cocuklar.ToArray()) Topla(t.gameObject, l, inactive);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t, true);
			if (c is MonoBehaviour && (prefab || PlayerLoop.SahneKuruluyor)) Serilestir(c);
			c.go = this;
			bilesenler.Add(c);
			PlayerLoop.BilesenEklendi(c);
			return c;
		}

		// A script placed in a scene or prefab has its public fields as the engine's serializer
		// leaves them: a string is never null and an array never missing.
		static void Serilestir(Component c)
		{
			// Only null string and array fields are filled here. Unity's serializer also gives a
			// public List<T> field or a serializable class field a value, and in this stub those
			// stay null.
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, string.Empty);
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
		}

		public static GameObject Find(string ad)
		{
			string[] parca = ad.TrimStart('/').Split('/');
			bool kokten = ad.StartsWith("/");
			foreach (GameObject g in PlayerLoop.TumNesneler(true))
			{
				if (g.name != parca[0] || (kokten && g.tr.parent != null)) continue;
				Transform t = g.tr;
				for (int i = 1; i < parca.Length && t != null; i++) t = t.Find(parca[i]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

	}

	public enum Space { Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform ust;
		internal List<Transform> cocuklar = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return ust; } set { SetParent(value, true); } }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			bool once = go.activeInHierarchy;
			if (ust != null) ust.cocuklar.Remove(this); else PlayerLoop.KokCikar(go);
			ust = p;
			if (ust != null) ust.cocuklar.Add(this); else PlayerLoop.KokEkle(go);
			if (worldPositionStays) { position = pos; rotation = rot; }
			bool sonra = go.activeInHierarchy;
			if (once != sonra) PlayerLoop.AktiflikDegisti(go, sonra);
		}

		public Transform root { get { Transform t = this; while (t.ust != null) t = t.ust; return t; } }
		public int childCount { get { return cocuklar.Count; } }
		public Transform GetChild(int i) { return cocuklar[i]; }
		public IEnumerator GetEnumerator() { return cocuklar.ToArray().GetEnumerator(); }

		public Transform Find(string yol)
		{
			Transform t = this;
			foreach (string p in yol.Split('/'))
			{
				Transform bulunan = null;
				foreach (Transform c in t.cocuklar) if (c.name == p && !c.yokEdildi) { bulunan = c; break; }
				if (bulunan == null) return null;
				t = bulunan;
			}
			return t;
		}
		public Transform FindChild(string yol) { return Find(yol); }

		/// <summary>
		/// Scales multiply axis by axis here, without regard to rotation. Unity's lossyScale takes
		/// rotation into account, so the two differ for a rotated child under a non-uniformly
		/// scaled parent. TransformPoint and InverseTransformPoint use this value and differ in the
		/// same way.
		/// </summary>
		public Vector3 lossyScale { get { return ust == null ? localScale : Vector3.Scale(ust.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return ust == null ? localPosition : ust.TransformPoint(localPosition); }
			set { localPosition = ust == null ? value : ust.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return ust == null ? localRotation : ust.rotation * localRotation; }
			set { localRotation = ust == null ? value : Quaternion.Inverse(ust.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, y = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : y.x / s.x, s.y == 0 ? 0 : y.y / s.y, s.z == 0 ? 0 : y.z / s.z);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 TransformDirection(float x, float y, float z) { return rotation * new Vector3(x, y, z); }

		public void LookAt(Vector3 p) { if (p != position) rotation = Quaternion.LookRotation(p - position); }
		public void Rotate(Vector3 e, Space s) { localRotation = localRotation * Quaternion.Euler(e); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float sure;
		public WaitForSeconds(float seconds) { sure = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour sahip;
		internal Stack<IEnumerator> yigin = new Stack<IEnumerator>();
		internal object bekle;
		internal float uyanZaman;
		internal int sonKare = -1;
		internal bool bitti;
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> rutinler = new List<Coroutine>();
		internal bool basladi, uyandi;

		public Coroutine StartCoroutine(IEnumerator r)
		{
			Coroutine c = new Coroutine();
			c.sahip = this;
			c.yigin.Push(r);
			rutinler.Add(c);
			PlayerLoop.Ilerlet(c);
			return c;
		}
		public void StopAllCoroutines() { foreach (Coroutine c in rutinler) c.bitti = true; rutinler.Clear(); }
	}

	// Instantiate: a deep copy of the hierarchy with its components; fields that pointed into the
	// copied hierarchy are pointed at the copy.
	static class Kopyala
	{
		internal static Object Yap(Object o, Vector3? p, Quaternion? r)
		{
			if (o is GameObject || o is Component)
			{
				GameObject kaynak = o is Component ? ((Component)o).gameObject : (GameObject)o;
				Dictionary<Object, Object> harita = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
				PlayerLoop.YuklemeBasla();
				GameObject kopya = NesneKopyala(kaynak, null, harita);
				kopya.name = kaynak.name + "(Clone)";
				if (p.HasValue) kopya.transform.position = p.Value;
				if (r.HasValue) kopya.transform.rotation = r.Value;
				foreach (Object k in new List<Object>(harita.Values)) if (k is MonoBehaviour) AlanlariYonlendir(k, harita);
				PlayerLoop.YuklemeBitir();
				return harita[o];
			}
			return o is Material ? new Material((Material)o) : o.Kopya();
		}

		static GameObject NesneKopyala(GameObject g, Transform ust, Dictionary<Object, Object> harita)
		{
			// The copy comes from MemberwiseClone, so private and non-serialized fields are
			// carried over too, and a list or a non-Object array is shared with the source.
			// Unity's Instantiate copies only serialized fields, leaves the others at their
			// defaults, and gives the clone its own lists and arrays.
			GameObject k = (GameObject)g.Kopya();
			k.bilesenler = new List<Component>();
			k.kalici = false;
			k.prefab = false;
			harita[g] = k;
			foreach (Component c in g.bilesenler)
			{
				if (c.yokEdildi) continue;
				Component kc = (Component)c.Kopya();
				kc.go = k;
				k.bilesenler.Add(kc);
				harita[c] = kc;
				if (kc is Transform)
				{
					Transform t = (Transform)kc;
					t.cocuklar = new List<Transform>();
					t.ust = ust;
					k.TransformAta(t);
					if (ust != null) ust.cocuklar.Add(t); else PlayerLoop.KokEkle(k);
				}
				if (kc is MonoBehaviour) { MonoBehaviour m = (MonoBehaviour)kc; m.rutinler = new List<Coroutine>(); m.basladi = false; m.uyandi = false; }
				if (kc is Renderer) ((Renderer)kc).KopyaHazirla();
				if (kc is AudioSource) ((AudioSource)kc).isPlaying = false;
				if (kc is Animation) ((Animation)kc).KopyaHazirla();
			}
			foreach (Transform c in g.transform.cocuklar.ToArray()) if (!c.yokEdildi) NesneKopyala(c.gameObject, k.transform, harita);
			foreach (Component kc in k.bilesenler) PlayerLoop.BilesenEklendi(kc);
			return k;
		}

		static void AlanlariYonlendir(Object k, Dictionary<Object, Object> harita)
		{
			for (Type t = k.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(k);
					Object yeni;
					if (v is Object && harita.TryGetValue((Object)v, out yeni)) f.SetValue(k, yeni);
					else if (v is Array && typeof(Object).IsAssignableFrom(v.GetType().GetElementType()))
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++) { object e = a.GetValue(i); if (e is Object && harita.TryGetValue((Object)e, out yeni)) a.SetValue(yeni, i); }
						f.SetValue(k, a);
					}
				}
			}
		}
	}
}
