/*
 * Builds a drifting backdrop of three tiles, each holding a random cluster of buildings,
 * mountains, trees and a chained road. Every tile drifts along +x, and one that passes x = 14 is
 * destroyed with its road material copies and rebuilt at x = -10. Three clouds drift and wrap on
 * their own loop, a named light and flare turn in opposite directions, and arkaObj spins slowly.
 * yolCizBas links the roads, so each segment starts where the previously built one ended.
 */
using System;
using System.Collections;
using UnityEngine;

public class menuGenScr : MonoBehaviour
{

	public Transform arkaObj;
	/// <summary>
	/// Tile roots; slots 0 to 2 are rebuilt in place by arkaplanUpdate.
	/// </summary>
	GameObject[] nesneler = new GameObject[3];
	/// <summary>
	/// End of the last road segment built. Zero means no chain yet, and the value carries over
	/// between tiles and rebuilds.
	/// </summary>
	Vector3 yolCizBas = Vector3.zero;
	public GameObject[] daglar;
	public GameObject[] agaclar;
	public GameObject[] bulutlar;
	/// <summary>
	/// Per-end junction subtype, read and then cleared for each end in yolCiz.
	/// </summary>
	string[] kavsakAltTur = new string[2];
	void Awake()
	{

		// Replaces any inspector array with three fresh copies from Resources, and arkaplanUpdate
		// indexes exactly three.
		bulutlar = new GameObject[3];
		bulutlar[0] = Instantiate(Resources.Load("Bulutlar/bulut1")) as GameObject;
		bulutlar[1] = Instantiate(Resources.Load("Bulutlar/bulut2")) as GameObject;
		bulutlar[2] = Instantiate(Resources.Load("Bulutlar/bulut3")) as GameObject;
	}
	void Start()
	{
		arkaplanStart();
	}


	void Update()
	{
		arkaplanUpdate();
	}

	void arkaplanStart()
	{
		// nesneYap leaves each tile at x = -10, so these lines give the starting spread of -10, 0
		// and 10.
		nesneYap(0);
		nesneler[0].transform.position = new Vector3(-10, 0, 0);
		nesneYap(1);
		nesneler[1].transform.position = new Vector3(0, 0, 0);
		nesneYap(2);
		nesneler[2].transform.position = new Vector3(10, 0, 0);
	}

	void arkaplanUpdate()
	{
		for (int i = 0; i < 3; i++)
		{
			if (nesneler[i] != null)
			{
				// At 1/3 unit per second a tile takes 72 s to go from -10 to past 14, and its
				// replacement reappears at -10.
				if (nesneler[i].transform.position.x > 14)
				{
					// The road material copies that nesneYap made for this tile go with it.
					foreach (Renderer r in nesneler[i].GetComponentsInChildren<Renderer>())
						if (r.name == "yolcizgi" || r.name.EndsWith("ic_yol")) Destroy(r.sharedMaterial);
					Destroy(nesneler[i]);
					nesneYap(i);
				}

				nesneler[i].transform.position += new Vector3(Time.deltaTime / 3, 0, 0);
			}
		}
		for (int i = 0; i < 3; i++)
		{
			// Clouds move at 1/6 unit per second and jump back to x = -8 at a random height
			// between 1.7 and 2.5.
			if (bulutlar[i].transform.position.x > 7)
				bulutlar[i].transform.position = new Vector3(-8f, UnityEngine.Random.Range(1.7f, 2.5f), -1f);
			bulutlar[i].transform.position += new Vector3(Time.deltaTime / 6, 0, 0);
		}
		// Both objects are found by name every frame and must exist. The light turns +10° per
		// second in yaw and the flare -10° per second.
		GameObject.Find("Directional light_harita").transform.eulerAngles += new Vector3(0, Time.deltaTime * 10, 0);
		GameObject.Find("flare").transform.eulerAngles -= new Vector3(0, Time.deltaTime * 10, 0);
		arkaObj.transform.Rotate(new Vector3(0, -Time.deltaTime * 2, 0), Space.Self);
	}

	void nesneYap(int nsay)
	{
		// The new root sits at the origin, so the world positions given to the children below are
		// also their offsets within the tile.
		nesneler[nsay] = new GameObject("nesne" + nsay);
		for (int i = 0; i < 4; i++)
		{
			ArrayList binaAd = new ArrayList();
			binaAd.Add("bina");
			binaAd.Add("blok");
			binaAd.Add("ev");
			ArrayList binaAdet = new ArrayList();
			// Model counts per family. The int Range below excludes its top, so "blok" picks from
			// blok0 to blok33.
			binaAdet.Add(54);
			binaAdet.Add(34);
			binaAdet.Add(29);
			int binaNo = UnityEngine.Random.Range(0, 3);
			GameObject bina = Instantiate(Resources.Load("Binalar/" + binaAd[binaNo] + UnityEngine.Random.Range(0, (int)binaAdet[binaNo]))) as GameObject;
			bina.transform.parent = nesneler[nsay].transform;
			// Int arguments give a whole x from -5 to 4, while z is a float from -2.5 to 0.
			bina.transform.position = new Vector3(UnityEngine.Random.Range(-5, 5), 0.001f, UnityEngine.Random.Range(-2.5f, 0));
			bina.transform.eulerAngles = new Vector3(270, UnityEngine.Random.Range(0, 360), 0);
			for (int j = 0; j < 2; j++)
			{
				// daglar needs at least three entries. The first mountain sits at ground level,
				// and the second sits 0.5 lower at a whole z from 0 to 3.
				GameObject dag = Instantiate(daglar[UnityEngine.Random.Range(0, 3)]);
				dag.transform.parent = nesneler[nsay].transform;
				if (j == 0)
				{
					dag.transform.position = new Vector3(UnityEngine.Random.Range(-5, 4), 0.001f, UnityEngine.Random.Range(-2.5f, 2));
				}
				else
				{
					dag.transform.position = new Vector3(UnityEngine.Random.Range(-5, 4), -0.5f, UnityEngine.Random.Range(0, 4));
				}
				dag.transform.eulerAngles = new Vector3(270, UnityEngine.Random.Range(0, 360), 0);
				dag.transform.localScale = new Vector3(UnityEngine.Random.Range(0.5f, 1.5f), UnityEngine.Random.Range(0.5f, 1.5f), UnityEngine.Random.Range(0.5f, 1.5f));
			}
			if (i <= 2)
			{
				// Three trees per tile, from agaclar[0] or agaclar[1]. No position is set, so each
				// keeps the copied prefab's position within the tile.
				GameObject agac = Instantiate(agaclar[UnityEngine.Random.Range(0, 2)]);
				agac.transform.parent = nesneler[nsay].transform;
				agac.transform.eulerAngles = new Vector3(270, UnityEngine.Random.Range(0, 360), 0);
			}
			// Only the first segment ever built gets a random start. Each later one begins at the
			// previous end.
			if (yolCizBas == Vector3.zero)
				yolCizBas = new Vector3(UnityEngine.Random.Range(-5, 5), 0.008f, UnityEngine.Random.Range(-2.5f, 2));
			// Four segments per tile, each ending at a whole x from -8 to 7 and a float z from
			// -2.5 to 2.5.
			yolCiz(new Vector3(UnityEngine.Random.Range(-8, 8), 0.008f, UnityEngine.Random.Range(-2.5f, 2.5f)), nesneler[nsay].transform);
		}
		nesneler[nsay].transform.position = new Vector3(-10, 0, 0);
	}

	void yolCiz(Vector3 poz, Transform nesneler)
	{
		// With asfalt the thickness is 0.6 and the else branch below builds the road.
		string tur = "asfalt";

		poz = new Vector3(poz.x, 0.008f, poz.z);
		Vector3 basSok = yolCizBas;
		yolCizBas = poz;
		Vector3 bitSok = poz;
		float kalinLik = 1;
		if (tur == "asfalt")
			kalinLik = 0.6f;
		if (tur == "toprakyol")
			kalinLik = 0.4f;
		GameObject yolGenel = new GameObject("yolGenel");
		// yonIslem turns (0, 0, half the distance) toward bitSok, which gives the midpoint. From
		// (0, y, 0) to (4, y, 3) the distance is 5 and the offset is (2, 0, 1.5).
		yolGenel.transform.position = basSok + yonIslem(basSok, bitSok, new Vector3(0, 0, Vector3.Distance(basSok, bitSok) / 2));
		// The root drops to y 0.001, while the stripe sits at 0.007 and the end pieces at 0.008.
		yolGenel.transform.position = new Vector3(yolGenel.transform.position.x, 0.001f, yolGenel.transform.position.z);
		yolGenel.transform.LookAt(new Vector3(bitSok.x, 0, bitSok.z));
		yolGenel.transform.parent = nesneler;
		yolGenel.isStatic = true;
		if (tur == "kopru" || tur == "kopru2")
		{
			// Bridge types build one middle piece plus an entry piece at each end, each entry
			// facing the other end.
			GameObject yol = Instantiate(Resources.Load("Yollar/" + tur + "ic", typeof(GameObject))) as GameObject;
			yol.transform.position = yolGenel.transform.position;
			yol.transform.rotation = yolGenel.transform.rotation;
			yol.transform.parent = yolGenel.transform;
			yol.transform.localScale = new Vector3(kalinLik, 1, 1);
			yol.name = tur + "ic";
			yol.transform.Find(yol.name + "_yol").gameObject.GetComponent<Renderer>().sharedMaterial = Instantiate(Resources.Load("Yollar/Materials/asfalt2", typeof(Material)) as Material);
			yol.transform.Find(yol.name + "_yol").gameObject.layer = 9;
			yol.isStatic = true;
			for (int b = 0; b < 2; b++)
			{
				GameObject yolGir = Instantiate(Resources.Load("Yollar/" + tur + "gir", typeof(GameObject))) as GameObject;
				yolGir.transform.parent = yolGenel.transform;
				yolGir.name = tur + "gir";
				if (yolGir.name == "kopru2gir")
				{
					yolGir.transform.Find(yolGir.name + "_yol").gameObject.GetComponent<MeshRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				}
				yolGir.transform.Find(yolGir.name + "_yol").gameObject.layer = 9;
				yolGir.isStatic = true;
				if (b == 0)
				{
					yolGir.transform.position = basSok;
					yolGir.transform.LookAt(new Vector3(bitSok.x, yolGir.transform.position.y, bitSok.z));
				}
				else
				{
					yolGir.transform.position = bitSok;
					yolGir.transform.LookAt(new Vector3(basSok.x, yolGir.transform.position.y, basSok.z));
				}
			}
		}
		else
		{
			GameObject yolCizgi = new GameObject("yolcizgi"); ;
			yolCizgi.transform.position = yolGenel.transform.position;
			yolCizgi.transform.position += new Vector3(0, 0.006f, 0);
			yolCizgi.transform.rotation = yolGenel.transform.rotation;
			yolCizgi.transform.parent = yolGenel.transform;
			// For a 5-unit segment at thickness 0.6, the length is 5 - 0.72 = 4.28. That gives
			// scale (36, 1, 428) and texture tiling 4.28 / 0.4 = 10.7 along v.
			float cizgiboy = Vector3.Distance(basSok, bitSok) - (1.2f * kalinLik);
			yolCizgi.transform.localScale = new Vector3(60 * kalinLik, 1, cizgiboy * 100);
			yolCizgi.layer = 9;
			var mesh = yolCizgi.AddComponent<MeshFilter>();
			mesh.mesh = Resources.Load("karemesh", typeof(Mesh)) as Mesh;
			MeshRenderer rend = yolCizgi.AddComponent<MeshRenderer>();
			rend.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
			yolCizgi.AddComponent<MeshCollider>();
			// Each segment gets its own material copy so its tiling can differ, and arkaplanUpdate
			// destroys these copies with the tile.
			yolCizgi.GetComponent<Renderer>().sharedMaterial = Instantiate(Resources.Load("Yollar/Materials/" + tur + "", typeof(Material)) as Material);
			yolCizgi.GetComponent<Renderer>().sharedMaterial.color = new Color(1, 1, 1);
			yolCizgi.GetComponent<Renderer>().sharedMaterial.mainTextureScale = new Vector2(1, cizgiboy / 0.4f);
			yolCizgi.isStatic = true;
			if (tur == "toprakyol")
			{
				yolCizgi.tag = "toprakyol";
			}
			for (int k = 0; k < 2; k++)
			{
				string kavTur = tur;
				// For toprakyol only, an end whose stored subtype is set and is not toprakyolkav
				// uses the toprakyolcik junction.
				if (tur == "toprakyol" && kavsakAltTur[k] != string.Empty && kavsakAltTur[k] != "toprakyolkav")
				{
					kavTur = "toprakyolcik";
				}
				kavsakAltTur[k] = string.Empty;
				GameObject yolKav = Instantiate(Resources.Load("Yollar/" + kavTur + "kav", typeof(GameObject))) as GameObject;
				yolKav.transform.parent = yolGenel.transform;
				// Scales x and z by the thickness and pins y to 1.
				yolKav.transform.localScale *= kalinLik;
				yolKav.transform.localScale = new Vector3(yolKav.transform.localScale.x, 1, yolKav.transform.localScale.z);
				yolKav.layer = 9;
				yolKav.name = kavTur + "kav";
				yolKav.GetComponent<MeshRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				yolKav.isStatic = true;
				if (tur == "toprakyol")
				{
					yolKav.tag = "toprakyol";
				}
				// The first junction sits at the start facing the end, and the second sits at the
				// end facing the start, both kept level.
				if (k == 0)
				{
					yolKav.transform.position = basSok;
					yolKav.transform.LookAt(new Vector3(bitSok.x, yolKav.transform.position.y, bitSok.z));
				}
				else
				{
					yolKav.transform.position = bitSok;
					yolKav.transform.LookAt(new Vector3(basSok.x, yolKav.transform.position.y, basSok.z));
				}
			}
		}
	}

	/// <summary>
	/// A temporary object at poz looks at look, TransformDirection rotates direction into its
	/// frame, and DestroyImmediate removes it before returning. The result is a direction, not a
	/// position.
	/// </summary>
	Vector3 yonIslem(Vector3 poz, Vector3 look, Vector3 direction)
	{
		Transform temp = new GameObject("yonObj").transform;
		temp.position = poz;
		temp.LookAt(look);
		Vector3 yon = temp.TransformDirection(direction);
		DestroyImmediate(temp.gameObject);
		return yon;
	}
}
