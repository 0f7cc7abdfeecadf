using System.Collections.Generic;
using UnityEngine;

namespace Baslangic
{
	/// <summary>
	/// The scenes and prefabs that the engine would load: the plainest objects that the scripts'
	/// paths reach, with their names, parents, tags, layers, components and inspector fields.
	/// There is no art: textures, clips and materials are blank placeholders.
	/// </summary>
	public static class Sahne
	{
		public static readonly string[] Karakterler = { "sofor", "pilot", "kaptan", "tasiyici", "sismanusta", "muhasebeci", "depocu" };
		public static readonly string[] TasitTurleri = { "kamyon", "gemi", "ucak" };
		/// <summary>The lines of the road grid around the company: roads along x at each z, along z at each x.</summary>
		public static readonly float[] YolX = { 26, 28, 30, 31.4f, 33, 34.5f }, YolZ = { 38.5f, 40.5f, 42.5f, 44.5f };

		static GameObject Nesne(string ad, Transform ust, Vector3 poz)
		{
			GameObject g = new GameObject(ad);
			if (ust != null) g.transform.SetParent(ust, false);
			g.transform.localPosition = poz;
			return g;
		}
		static GameObject Nesne(string ad, Transform ust) { return Nesne(ad, ust, Vector3.zero); }

		static T Ekle<T>(GameObject g) where T : Component { return g.AddComponent<T>(); }

		static void Kutu(GameObject g, int katman, Vector3 boyut)
		{
			g.layer = katman;
			Ekle<BoxCollider>(g).size = boyut;
		}

		static AudioSource Ses(GameObject g, string klip)
		{
			AudioSource s = Ekle<AudioSource>(g);
			s.clip = Resources.Load(klip, typeof(AudioClip)) as AudioClip;
			return s;
		}

		/// <summary>The start scene: GUIEkran, GuiEk and OpenIABEventManager.</summary>
		public static void BaslangicKur()
		{
			Resources.RegisterKind("gui/", typeof(Texture2D));
			Resources.RegisterKind("objeGoster", typeof(RenderTexture));
			Resources.RegisterKind("Golgeler/", typeof(Texture2D));
			Resources.RegisterKind("*_gKapat", typeof(Texture2D));
			Resources.RegisterKind("yolMat", typeof(Material));
			PrefablariKaydet();
			for (int b = 1; b <= 6; b++) Resources.Register("BolgeHarita/bolge" + b, BolgeHaritasi(b));
			// The HUD bars are wide strips: their placeholders take the shape in which guiScr
			// shows them (guiEkScr captures them ex(0.055) high).
			foreach (string ad in new string[] { "paraanahtar", "paraanahtar_artisiyahbeyaz", "seviye", "seviye_ust", "bilgi_tasitderece", "bilgi_tasitderece_sari", "bilgi_kargodeger", "bilgi_kargodeger_ust" })
			{
				int en = ad.StartsWith("paraanahtar") ? 430 : ad.StartsWith("seviye") ? 230 : 285;
				Resources.Register("gui/arayuz/" + ad, new Texture2D(en, 55) { name = ad });
			}
			PlayerLoop.RegisterLevel("harita1", Harita1Kur);

			GameObject gui = Nesne("GUIEkran", null);
			guiScr g = Ekle<guiScr>(gui);
			g.IslemVersiyon = "1";
			g.skin = new GUISkin();
			Ekle<dilScr>(gui);
			Ekle<satinalScr>(gui);
			GameObject ek = Nesne("GuiEk", null);
			Ekle<Camera>(ek);
			Ekle<guiEkScr>(ek);
			Ekle<OpenIABEventManager>(Nesne("OpenIABEventManager", null));
			MenuArkaplanKur();
		}

		/// <summary>The menu backdrop behind the loading screen: the moving landscape, its lights and a menu truck.</summary>
		static void MenuArkaplanKur()
		{
			GameObject menu = Nesne("MenuArkaplan", null);
			menuGenScr gen = Ekle<menuGenScr>(menu);
			gen.arkaObj = Nesne("arka", menu.transform).transform;
			gen.daglar = new GameObject[3];
			for (int i = 0; i < 3; i++) gen.daglar[i] = Resources.RegisterPrefab("Menu/dag" + (i + 1), g => Ekle<MeshRenderer>(g));
			gen.agaclar = new GameObject[2];
			for (int i = 0; i < 2; i++) gen.agaclar[i] = Resources.RegisterPrefab("Menu/agac" + (i + 1), g => Ekle<MeshRenderer>(g));
			Nesne("Directional light_harita", null);
			Nesne("flare", null);
			Ekle<menuTasitScr>(Nesne("menuKamyon", null, new Vector3(0, 0.01f, -1))).tasitTurD = tasitScr.tasitTur.kamyon;
		}

		/// <summary>The map-tile tool's scene: a camera and one tile that haritaScr builds.</summary>
		public static void HaritaUretKur()
		{
			Resources.RegisterKind("yolMat", typeof(Material));
			GameObject kamera = Nesne("Main Camera", null, new Vector3(5, 10, 5));
			kamera.tag = "MainCamera";
			kamera.transform.eulerAngles = new Vector3(90, 0, 0);
			Ekle<Camera>(kamera);
			GameObject kare = Nesne("harita", null, new Vector3(30, 0, 0));
			Ekle<MeshFilter>(kare);
			Ekle<MeshRenderer>(kare).materials = new Material[] { new Material((Shader)null) { name = "harita" }, new Material((Shader)null) { name = "deniz" } };
			Ekle<haritaScr>(kare);
		}

		/// <summary>Level "harita1": the map, the company, the vehicles and the effects.</summary>
		public static void Harita1Kur()
		{
			GameObject kameraMerkez = Nesne("kameraMerkez", null, new Vector3(32, 0, 40.3f));
			genScr gen = Ekle<genScr>(kameraMerkez);
			gen.sesMixer = new UnityEngine.Audio.AudioMixer();
			gen.baslangicBulutlar = Nesne("Bulutlar", null);
			gen.baslangicBulutlar.SetActive(false);
			GameObject kamera = Nesne("Main Camera", kameraMerkez.transform, new Vector3(0, 0, -3));
			kamera.tag = "MainCamera";
			Ekle<Camera>(kamera);
			foreach (string klip in new string[] { "toprak", "dalga", "m2", "tik", "pacil", "pkapan", "seviyeatladi", "k1", "polissiren", "ucakfren" })
				Ses(kamera, klip);

			EfektlerKur();
			// A sound of the place that starts a little after the level.
			GameObject ortam = Nesne("ortamSes", GameObject.Find("Efektler").transform);
			Ses(ortam, "kus").enabled = false;
			Ekle<sesGecBasla>(ortam);
			HaritaGenKur(gen);
			TasitlarKur();

			GameObject ray = Nesne("rayHesaplayici", null, new Vector3(0, -20, 0));
			Nesne("rayAna", ray.transform);
			// The map's edge around rayHesaplayici: rays from its centre meet it one unit out.
			for (int i = 0; i < 4; i++)
			{
				Vector3 yon = Quaternion.Euler(0, i * 90, 0) * Vector3.forward;
				Kutu(Nesne("rayKenar" + i, ray.transform, yon), 16, new Vector3(Mathf.Abs(yon.z) * 2 + 0.01f, 0.1f, Mathf.Abs(yon.x) * 2 + 0.01f));
			}
		}

		static void EfektlerKur()
		{
			Transform efektler = Nesne("Efektler", null).transform;
			Ekle<Projector>(Nesne("golgeTasit", efektler));
			GameObject fork = Nesne("forklift", efektler, new Vector3(31.3f, 0, 41.2f));
			YardimciAracKur(fork, yardimciAracScr.YAracTur.FORK);
			Nesne("efektGenel", efektler);
			Ekle<MeshRenderer>(Nesne("bolgeHarita", efektler, new Vector3(50, 0.02f, 50)));
			Ekle<girisEfektScr>(Nesne("GirisEfekt", efektler)).tur = "gorev";
			Ekle<girisEfektScr>(Nesne("GirisEfektMavi", efektler)).tur = "park";
			GameObject objeKarakter = Nesne("objeKarakter", efektler, new Vector3(0, -10, 0));
			Ekle<Camera>(Nesne("objeKameraKarakter", objeKarakter.transform, new Vector3(0, 0, -2)));
			GameObject objeAna = Nesne("objeAna", efektler, new Vector3(0, -30, 0));
			Ekle<Camera>(Nesne("objeKameraAna", objeAna.transform, new Vector3(0, 1, -4)));
			GameObject objeMerkez = Nesne("objeMerkez", objeAna.transform);
			Ekle<objeGosterMerkezScr>(objeMerkez);
			GameObject zemin = Nesne("objeGosterZemin", objeMerkez.transform);
			Ekle<MeshRenderer>(zemin);
			Ekle<MeshRenderer>(Nesne("zeminic", zemin.transform));
			Ekle<MeshRenderer>(Nesne("objeZeminAna", objeAna.transform));
		}

		static void YardimciAracKur(GameObject g, yardimciAracScr.YAracTur tur)
		{
			Ekle<yardimciAracScr>(g).aracTurSec = tur;
			Nesne("bot", g.transform);
			Ekle<MeshRenderer>(Nesne("suzemin", g.transform));
			if (tur == yardimciAracScr.YAracTur.FORK) Nesne("forklift_kepce", g.transform, new Vector3(0, 0.02f, 0.05f));
		}

		static void HaritaGenKur(genScr gen)
		{
			Transform haritaGen = Nesne("HaritaGen", null).transform;
			Ekle<MeshRenderer>(Nesne("haritaObjeler", haritaGen, new Vector3(50, 0.015f, 50)));
			GameObject zemin = Nesne("haritaZemin", haritaGen, new Vector3(50, 0, 50));
			Ekle<MeshRenderer>(zemin);
			Kutu(zemin, 10, new Vector3(100, 0.02f, 100));
			GameObject deniz = Nesne("haritaDeniz", haritaGen, new Vector3(50, 0.01f, 50));
			// Blue 0 is land and 1 deep sea (genScr.denizKontrol): a bay north of the company's
			// ports and a channel from it to the ships' parking east of the company; from them
			// waterways of 0.5 (Kanallar), where a ship floats and a truck does not sink, to a pond
			// at every goods point that ships trade at. Each water is first drawn three pixels wider
			// as shallows (0.1), where a ship runs aground.
			Color[] harita = new Color[1024 * 1024];
			for (int i = 0; i < harita.Length; i++) harita[i] = new Color(0, 0, 0, 1);
			for (int kenar = 3; kenar >= 0; kenar -= 3)
			{
				float su = kenar > 0 ? 0.1f : 0.5f;
				foreach (float[] kanal in Kanallar)
					for (int i = 2; i < kanal.Length; i += 2) SuBoya(harita, kanal[i - 2], kanal[i - 1], kanal[i], kanal[i + 1], 6 + kenar, su);
				foreach (Vector3[] yerler in guiScr.ticaretObjeler.Values)
					if (yerler[1] != Vector3.zero) SuBoya(harita, yerler[1].x, yerler[1].z, yerler[1].x, yerler[1].z, 12 + kenar, su);
				su = kenar > 0 ? 0.1f : 1;
				for (int y = 471 - kenar; y <= 619 + kenar; y++) for (int x = 297 - kenar; x <= 379 + kenar; x++) harita[y * 1024 + x].b = su;
				for (int y = 397 - kenar; y < 480; y++) for (int x = 356 - kenar; x <= 381 + kenar; x++) harita[y * 1024 + x].b = su;
			}
			Texture2D denizHarita = new Texture2D(1024, 1024) { name = "haritaDeniz" };
			denizHarita.SetPixels(harita);
			Ekle<MeshRenderer>(deniz).material.SetTexture("_HaritaM", denizHarita);

			// The company stands at (31, 0, 40); the characters' frame is turned as the models
			// were exported, so a local (x, y, z) lies at (x, z, -y) from the company.
			Transform merkez = Nesne("Merkez_Objeler", haritaGen, new Vector3(31, 0, 40)).transform;
			Transform karakterler = Nesne("Karakterler", merkez).transform;
			karakterler.localEulerAngles = new Vector3(-90, 0, 0);
			for (int i = 0; i < Karakterler.Length; i++)
			{
				// In a row across the view, half a unit in front of the company.
				Vector3 yer = new Vector3(0.94f, 0, 0.34f) * (-1.0f + 0.45f * i) + new Vector3(0, 0, -0.5f);
				GameObject karakter = Nesne(Karakterler[i], karakterler, new Vector3(yer.x, -yer.z, yer.y));
				karakter.transform.localEulerAngles = new Vector3(270, 180, 0);   // upright, facing the view
				KarakterKur(karakter, Karakterler[i]);
			}
			// The warehouse keeper walks up and down in front of his store.
			Transform depocu = karakterler.Find("depocu");
			depocu.GetComponent<karakterScr>().voltaPoz = new Vector3[] { depocu.position + new Vector3(0.3f, 0, 0), depocu.position - new Vector3(0.3f, 0, 0) };
			Transform degiskenler = Nesne("Degiskenler", merkez).transform;
			HashSet<string> adlar = new HashSet<string>();
			foreach (string tur in TasitTurleri)
				foreach (string ad in DegiskenAdlari(tur))
					if (adlar.Add(ad)) Nesne(ad, degiskenler);
			Transform minibusler = Nesne("minibusler", merkez).transform;
			for (int i = 1; i <= 5; i++) YardimciAracKur(Nesne("minibus" + i, minibusler, new Vector3(0.94f, 0, 0.34f) * (-0.6f + 0.5f * i) + new Vector3(0, 0, -1.1f)), yardimciAracScr.YAracTur.MUNIBUS);

			foreach (string ad in new string[] { "Daglar", "DaglarCiz", "Kopruler" }) Nesne(ad, haritaGen);
			// A goods point for each vehicle kind that trades it, named by the goods and tagged
			// with the kind; saved inactive, the region pass shows them in a trade run.
			Transform ticaret = Nesne("TicaretGirisler", haritaGen).transform;
			foreach (KeyValuePair<string, Vector3[]> mal in guiScr.ticaretObjeler)
				for (int k = 0; k < 3; k++)
				{
					if (mal.Value[k] == Vector3.zero) continue;
					GameObject giris = Nesne(mal.Key, ticaret, mal.Value[k]);
					giris.tag = TasitTurleri[k];
					Ekle<girisEfektScr>(giris);
					giris.SetActive(false);
				}
			// Buildings where jobs pick up and deliver: depots by the roads, ports ("li...") on the
			// bay's shore, turned so that a ship's point (-1, 0, 0) lies in the water and a truck's
			// (0.5, 0, 0) on land, and airports ("ha..."). gorevYerBul never picks the last child.
			Transform binalar = Nesne("Binalar", haritaGen).transform;
			Vector3[] depolar = { new Vector3(26.6f, 0, 39), new Vector3(33.4f, 0, 39), new Vector3(27, 0, 44), new Vector3(33, 0, 42) };
			for (int i = 0; i < depolar.Length; i++) Nesne("depo" + (i + 1), binalar, depolar[i]);
			Nesne("liman1", binalar, new Vector3(30, 0, 45.6f)).transform.eulerAngles = new Vector3(0, 90, 0);
			Nesne("liman2", binalar, new Vector3(33, 0, 45.6f)).transform.eulerAngles = new Vector3(0, 90, 0);
			Nesne("havaalani1", binalar, new Vector3(25.5f, 0, 41.5f));
			Nesne("havaalani2", binalar, new Vector3(34.5f, 0, 38));
			Nesne("bina", binalar, new Vector3(30, 0, 37.8f));
			YollarKur(Nesne("Yollar", haritaGen).transform, gen);
		}

		// A grid of paved roads (layer 9) around the company, two units a side. Each piece has a
		// junction "asfaltkav" near either end; the junctions of joined pieces lie 0.2 apart.
		static void YollarKur(Transform yollar, genScr gen)
		{
			for (int i = 0; i < YolX.Length; i++)
				for (int j = 0; j < YolZ.Length; j++)
				{
					Vector3 a = new Vector3(YolX[i], 0, YolZ[j]);
					if (i + 1 < YolX.Length) YolParcasi(yollar, a, new Vector3(YolX[i + 1], 0, YolZ[j]));
					if (j + 1 < YolZ.Length) YolParcasi(yollar, a, new Vector3(YolX[i], 0, YolZ[j + 1]));
				}
			// The company's junctions: the piece on x 31.4 whose lanes pass the company parking's
			// entrance (31.472, 41.513), where otomobilScr asks genScr for a spot.
			foreach (Transform yol in yollar)
				if (yol.position == new Vector3(31.4f, 0, 41.5f)) gen.merkezKavsaklar = new Transform[] { yol.GetChild(0), yol.GetChild(1) };
			TrafikIsigiKur(yollar.parent.Find("Merkez_Objeler"), new Vector3(33, 0, 40.5f));
		}

		static void YolParcasi(Transform yollar, Vector3 a, Vector3 b)
		{
			GameObject yol = Nesne("yolGenel", yollar, (a + b) / 2);
			Vector3 d = b - a;
			Kutu(yol, 9, new Vector3(Mathf.Abs(d.x) + 0.3f, 0.04f, Mathf.Abs(d.z) + 0.3f));
			// Each junction faces into its piece, so the lanes lie to the right of the way in.
			Nesne("asfaltkav", yol.transform, -d / 2 + d.normalized * 0.1f).transform.rotation = Quaternion.LookRotation(d);
			Nesne("asfaltkav", yol.transform, d / 2 - d.normalized * 0.1f).transform.rotation = Quaternion.LookRotation(-d);
			// Saved inactive: genScr's region pass turns the near ones on, and traffic comes with them.
			yol.SetActive(false);
		}

		// The region map that genScr.bolgeSinirKontrol reads, 128 texels over the 100-unit world:
		// black where the regions bought so far allow driving, half red in a one-unit border
		// (the warning), full red beyond (sent back). Region 1 is the company's, each further
		// region a square around its map icon (guiScr.bolgeIconPozlar), each grown to take in its
		// goods points and the waterways to them with a margin.
		static Texture2D BolgeHaritasi(int alinan)
		{
			Rect[] bolgeler = { new Rect(4, 7.5f, 33, 50.5f), new Rect(1.5f, 58, 55, 37), new Rect(37, 26, 33, 34), new Rect(37, 0, 35, 28), new Rect(65, 0, 35, 35), new Rect(59, 35, 41, 45) };
			Color[] renk = new Color[128 * 128];
			for (int y = 0; y < 128; y++)
				for (int x = 0; x < 128; x++)
				{
					Vector2 p = new Vector2((x - 1) / 1.28f, (y - 1) / 1.28f);
					float uzaklik = float.MaxValue;
					for (int i = 0; i < alinan; i++)
					{
						Rect r = bolgeler[i];
						float dx = Mathf.Max(Mathf.Max(r.xMin - p.x, p.x - r.xMax), 0), dy = Mathf.Max(Mathf.Max(r.yMin - p.y, p.y - r.yMax), 0);
						uzaklik = Mathf.Min(uzaklik, Mathf.Max(dx, dy));
					}
					renk[y * 128 + x] = new Color(uzaklik <= 0 ? 0 : uzaklik <= 1 ? 0.5f : 1, 0, 0, 1);
				}
			Texture2D t = new Texture2D(128, 128) { name = "bolge" + alinan };
			t.SetPixels(renk);
			return t;
		}

		// The waterways (x, z of each bend) from the bay, the channel or one another to the ship
		// points, the goods of each region (guiScr.ticaretObjeBolgeler) in turn. Each keeps within
		// the regions bought by the time its goods are offered, and off the trucks' and the
		// planes' points.
		static readonly float[][] Kanallar = {
			new float[] { 29, 56.34f, 26.58f, 56.34f },   // yun
			new float[] { 29, 50, 5.5f, 50, 5.5f, 9.66f, 26.9f, 9.66f, 26.9f, 22.19f, 26.55f, 22.19f },   // boya, dogalgaz, civi, demir
			new float[] { 5.5f, 47.92f, 9.27f, 47.92f },   // pamuk
			new float[] { 5.5f, 36.27f, 10.37f, 36.27f },   // odun
			new float[] { 29, 60, 3.74f, 60, 3.74f, 69.29f },   // ipek
			new float[] { 18.05f, 60, 18.05f, 64.71f },   // kum
			new float[] { 14, 60, 14, 92, 16.27f, 92 },   // kaucuk
			new float[] { 37, 60, 55, 60, 55, 83.72f, 53.64f, 83.72f },   // sunger
			new float[] { 36, 43, 39, 43, 39, 57, 62.51f, 57 },   // derikumas
			new float[] { 39, 43, 39, 27.69f, 42.9f, 27.69f },   // petrol
			new float[] { 39, 32, 68, 32, 68, 39.87f, 63.97f, 39.87f },   // kagit, karton, mermer, yosun
			new float[] { 39, 41.86f, 45.19f, 41.86f },   // kaztuyu
			new float[] { 39, 49.84f, 49.45f, 49.84f },   // deri
			new float[] { 39, 27.69f, 39, 3.92f, 40.5f, 3.92f },   // bakir, kablo
			new float[] { 39, 22.9f, 42.41f, 22.9f },   // aluminyum
			new float[] { 53.09f, 32, 53.09f, 26.91f },   // kil
			new float[] { 68, 32, 68, 13.18f, 63, 13.18f },   // cimento
			new float[] { 68, 22.4f, 69.42f, 22.4f },   // cakil
			new float[] { 68, 13.18f, 97.44f, 13.18f, 97.44f, 16.49f },   // inci
			new float[] { 82.41f, 13.18f, 82.41f, 9.61f },   // dogaltas
			new float[] { 83.3f, 13.18f, 83.3f, 19.66f },   // bor
			new float[] { 68, 39.87f, 77.3f, 39.87f, 77.3f, 76.04f, 82.02f, 76.04f },   // gumus
			new float[] { 77.3f, 39.87f, 77.3f, 38.72f, 79.81f, 38.72f },   // komur
			new float[] { 77.3f, 42.69f, 79.17f, 42.69f },   // tugla
			new float[] { 77.3f, 53, 92.37f, 53 },   // altin
			new float[] { 77.3f, 60.32f, 82.55f, 60.32f },   // elmas
			new float[] { 77.3f, 63, 61.95f, 63, 61.95f, 64.55f }   // yakut
		};

		// Water of depth su within r pixels of the line from (ax, az) to (bx, bz).
		static void SuBoya(Color[] harita, float ax, float az, float bx, float bz, float r, float su)
		{
			ax *= 10.24f; az *= 10.24f; bx *= 10.24f; bz *= 10.24f;
			float dx = bx - ax, dz = bz - az, dd = Mathf.Max(dx * dx + dz * dz, 0.001f);
			for (int y = Mathf.Max(0, (int)(Mathf.Min(az, bz) - r)); y <= Mathf.Min(1023, (int)(Mathf.Max(az, bz) + r)); y++)
				for (int x = Mathf.Max(0, (int)(Mathf.Min(ax, bx) - r)); x <= Mathf.Min(1023, (int)(Mathf.Max(ax, bx) + r)); x++)
				{
					float t = Mathf.Clamp01(((x - ax) * dx + (y - az) * dz) / dd), ex = x - ax - t * dx, ez = y - az - t * dz;
					if (ex * ex + ez * ez < r * r) harita[y * 1024 + x].b = su;
				}
		}

		// Traffic lights at a junction: two groups that trafikisikScr turns in turn, each light
		// with its four-material body, its three lamps and a layer-13 collider that stops cars.
		static void TrafikIsigiKur(Transform ust, Vector3 yer)
		{
			GameObject isik = Nesne("trafikisik", ust);
			isik.transform.position = yer;
			trafikisikScr s = Ekle<trafikisikScr>(isik);
			Transform[][] gruplar = new Transform[2][];
			for (int g = 0; g < 2; g++)
			{
				gruplar[g] = new Transform[2];
				for (int k = 0; k < 2; k++)
				{
					Vector3 yon = Quaternion.Euler(0, g * 90 + k * 180, 0) * Vector3.forward;
					GameObject lamba = Nesne("isik" + g + k, isik.transform, yon * 0.35f);
					Ekle<MeshRenderer>(lamba).materials = new Material[] { new Material((Shader)null), new Material((Shader)null), new Material((Shader)null), new Material((Shader)null) };
					Nesne("isikkirmizi", lamba.transform);
					Nesne("isiksari", lamba.transform).SetActive(false);
					Nesne("isikyesil", lamba.transform).SetActive(false);
					Kutu(Nesne("collider", lamba.transform), 13, new Vector3(0.3f, 0.2f, 0.3f));
					gruplar[g][k] = lamba.transform;
				}
			}
			s.trafikisiklar1 = gruplar[0];
			s.trafikisiklar2 = gruplar[1];
		}

		// The names of the objects that the vehicles' counts switch on, as guiScr lists them.
		static IEnumerable<string> DegiskenAdlari(string tur)
		{
			List<string> l = new List<string>();
			for (int i = 1; i <= 10; i++) l.Add(tur + "_park" + i);
			for (int i = 1; i <= 11; i++) l.Add("cim" + i);
			l.AddRange(new string[] { "enkaz_kamyon1", "enkaz_gemi1", "enkaz_gemi2", "enkaz_ucak1", "toprakparca1", "toprakparca2", "toprakparca3", "ucak_merkez2", "ucak_merkez3" });
			return l;
		}

		static void KarakterKur(GameObject g, string ad)
		{
			Ekle<Animation>(g);
			Ekle<karakterScr>(g);
			GameObject kafa = Nesne(ad + "_kafa", g.transform, new Vector3(0, 0.05f, 0));
			Ekle<MeshRenderer>(kafa).material.mainTexture = new Texture2D(Texture2D.PlaceholderSize, Texture2D.PlaceholderSize) { name = ad + "_kafa" };
		}

		static void TasitlarKur()
		{
			Transform tasitlar = Nesne("Tasitlar", null).transform;
			Vector3 sag = new Vector3(0.94f, 0, 0.342f) * 0.5f, geri = new Vector3(-0.342f, 0, 0.94f) * 0.45f;
			for (int t = 0; t < TasitTurleri.Length; t++)
				for (int i = 1; i <= 10; i++)
				{
					// Two rows of five around the view that guiScr turns to for the kind: trucks
					// behind the characters, planes in front of the minibuses (rows across the
					// view), ships on the water east of the company.
					int a = (i - 1) % 5, b = (i - 1) / 5;
					Vector3 park = t == 0 ? new Vector3(32.45f, 0, 40.7f) - a * sag + b * geri
						: t == 1 ? new Vector3(34.95f + a * 0.45f, 0, 39.3f + b * 0.6f)
						: new Vector3(31.15f, 0, 38.49f) + a * sag - b * geri;
					GameObject g = Nesne(TasitTurleri[t] + i + "Gen", tasitlar, park);
					TasitKur(g, (tasitScr.tasitTur)t);
				}
		}

		/// <summary>A vehicle with the parts tasitScr drives: body, front, wheels, water plane and the cargo spot.</summary>
		public static tasitScr TasitKur(GameObject g, tasitScr.tasitTur tur)
		{
			tasitScr s = Ekle<tasitScr>(g);
			s.tasitTurSec = tur;
			s.sesParametre = new Vector3(1, 1, 1);
			s.anaBody = Nesne("anaBody", g.transform).transform;
			Kutu(s.anaBody.gameObject, 12, new Vector3(0.1f, 0.1f, 0.3f));
			s.onBody = Nesne("onBody", s.anaBody).transform;
			Ekle<MeshRenderer>(s.onBody.gameObject);
			s.ileriObj = Nesne("ileriObj", g.transform).transform;
			s.suzemin = Nesne("suzemin", g.transform).transform;
			Ekle<MeshRenderer>(s.suzemin.gameObject);
			s.suzemin.gameObject.SetActive(false);
			s.lastikler = new Transform[4];
			for (int i = 0; i < 4; i++) s.lastikler[i] = Nesne("lastik" + i, s.anaBody, new Vector3(i % 2 == 0 ? -0.04f : 0.04f, 0, i < 2 ? 0.1f : -0.1f)).transform;
			s.pervaneler = new Transform[0];
			s.direksiyonlar = new Transform[0];
			Nesne("kargo", s.anaBody, new Vector3(0, 0.04f, -0.05f));
			Nesne("ticaret", s.anaBody, new Vector3(0, 0.04f, -0.05f));
			Ses(g, "motor");
			return s;
		}

		static void PrefablariKaydet()
		{
			Resources.RegisterPrefab("kazancNesne", g => Ekle<kazancNesneScr>(g));
			foreach (string ad in Karakterler)
				Resources.RegisterPrefab("Karakterler/" + ad, g => KarakterKur(g, ad));
			foreach (string tur in TasitTurleri)
				for (int i = 1; i <= 10; i++)
				{
					tasitScr.tasitTur t = (tasitScr.tasitTur)System.Array.IndexOf(TasitTurleri, tur);
					Resources.RegisterPrefab("Tasitlar/" + tur + i, g => TasitKur(g, t));
				}
			Resources.RegisterPrefab("Tasitlar/forklift", g => YardimciAracKur(g, yardimciAracScr.YAracTur.FORK));
			Resources.RegisterPrefab("Tasitlar/tasiyici_minibus", g => YardimciAracKur(g, yardimciAracScr.YAracTur.MUNIBUS));
			Resources.RegisterPrefab("Kargo/kargolar", KargolarKur);
			Resources.RegisterPrefab("suarka", g => { Ekle<MeshRenderer>(g); Ekle<suarkaScr>(g); });
			Resources.RegisterPrefab("cimarka", g => Ekle<ParticleSystem>(g));
			Resources.RegisterPrefab("patlama", g => Ekle<ParticleSystem>(g));
			Resources.RegisterPrefab("patlama_enkaz", g =>
			{
				patlamaScr p = Ekle<patlamaScr>(g);
				Transform[] enkaz = new Transform[3];
				for (int i = 0; i < 3; i++)
				{
					enkaz[i] = Nesne("enkaz" + (i + 1), g.transform).transform;
					enkaz[i].localScale = new Vector3(0.1f, 0.1f, 0.1f);   // patlamaScr grows them to full size
					Ekle<MeshRenderer>(enkaz[i].gameObject).sharedMaterials = new Material[] { new Material((Shader)null), new Material((Shader)null) };
				}
				p.enkaz1 = enkaz[0]; p.enkaz2 = enkaz[1]; p.enkaz3 = enkaz[2];
			});
			Resources.RegisterPrefab("Isinlan", g => Ekle<ParticleSystem>(g));
			Resources.RegisterPrefab("Yollar/asfaltkav", g => Ekle<MeshRenderer>(g));
			for (int i = 1; i <= 4; i++)
				Resources.RegisterPrefab("Otomobiller/otomobil" + i, g =>
				{
					Ekle<MeshRenderer>(g);
					Ses(g, "motor");
					Ses(g, "korna");
					Kutu(g, 11, new Vector3(0.06f, 0.05f, 0.2f));
					Ekle<otomobilScr>(g);
				});
			Resources.RegisterPrefab("seviyeatladi", g => Ekle<MeshRenderer>(g));
		}

		// Every cargo kind: the sender "<kind>G<level>" with two materials, and the goods
		// "<kind><quality>" and fragile "<kind>O<quality>". The senders stand as the models were
		// exported, turned -90 about x.
		static void KargolarKur(GameObject g)
		{
			foreach (string tur in new string[] { "koli", "tahta", "konteyner" })
			{
				for (int s = 1; s <= 8; s++)
				{
					GameObject gonderen = Nesne(tur + "G" + s, g.transform);
					gonderen.transform.localEulerAngles = new Vector3(-90, 0, 0);
					Ekle<MeshRenderer>(gonderen).materials = new Material[] { new Material((Shader)null), new Material((Shader)null) };
				}
				for (int k = 1; k <= 4; k++)
				{
					Ekle<MeshRenderer>(Nesne(tur + k, g.transform)).material.mainTexture = new Texture2D(8, 8) { name = tur + k };
					Ekle<MeshRenderer>(Nesne(tur + "O" + k, g.transform)).material.mainTexture = new Texture2D(8, 8) { name = tur + "O" + k };
				}
			}
		}
	}
}
