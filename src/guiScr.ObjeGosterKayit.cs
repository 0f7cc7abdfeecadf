/*
 * Builds and tears down two preview scenes, a character view under Efektler/objeKarakter and a
 * main object view under Efektler/objeAna, and loads saved game state from PlayerPrefs. The
 * objeGosterAnaIslem overloads all lead into the five-argument version. With true it clears the
 * old preview, then builds one chosen by ObjeGosterTur; with false it hides the preview and
 * destroys its gosterObj-tagged objects. Built objects are put on layer 15, and the matching
 * preview camera is switched on. baslaIslemler fills the vehicle lookups and reads counters, money
 * and sound settings; on a first call it also records park transforms and restores running tasks,
 * and OnEnable drives the later calls.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class guiScr : MonoBehaviour 
{
	/// <summary>
	/// Selects which branch of the five-argument objeGosterAnaIslem builds the preview. Null is
	/// passed only by the calls that clear the view.
	/// </summary>
	private enum ObjeGosterTur {Null , Tasit , Kargo , KargoZeminsiz , GorevBekle , Fork , Minibus , SeviyeAtladi};
	
	private enum YazRenk {Yok, Beyaz, Gri, GriMavi, AcikGri, Kirmizi, Yesil, Sari, KoyuSari, KoyuYesil, KoyuMavi, AnahtarKoyuMavi, AnahtarAcikMavi, SeviyeTuruncu, SeviyeSari, SeviyeKoyuTuruncu};
	
	/// <summary>
	/// With onay true, loads the Resources prefab Karakterler/ad under objeKarakter, placed in
	/// world space at (0,-10,0) and turned 180° about y. With false, it turns the camera off, hides
	/// every direct child and destroys the tagged ones.
	/// </summary>
	public void objeGosterKarakterIslem(bool onay , string ad)
	{
		GameObject objeGosterKarakterObje = GameObject.Find("Efektler/objeKarakter");
		if(onay == true)
		{
			// The parameterless overload runs before the direct children are reactivated and the
			// new character is added.
			objeGosterKarakterIslem();
			foreach(Transform eleman in objeGosterKarakterObje.transform)
			{
				eleman.gameObject.SetActive(true);
			}
			GameObject gObje = Instantiate(Resources.Load("Karakterler/" + ad)) as GameObject;
			gObje.transform.parent = objeGosterKarakterObje.transform;
			gObje.transform.position = new Vector3(0f , -10f , 0f);
			gObje.transform.eulerAngles = new Vector3(0f , 180f , 0f);
			gObje.transform.localScale = new Vector3(1f , 1f , 1f);
			gObje.name = ad;
			gObje.tag = "gosterObj";
			// GetComponentsInChildren here includes gObje itself, so the root and all its active
			// descendants move to layer 15 together.
			foreach(Transform eleman in gObje.GetComponentsInChildren<Transform>())
			{
				eleman.gameObject.layer = 15;
			}
			objeGosterKarakterKamera.SetActive(true);
		}
		else
		{
			objeGosterKarakterKamera.SetActive(false);
			foreach(Transform eleman in objeGosterKarakterObje.transform)
			{
				eleman.gameObject.SetActive(false);
				// Only direct children of objeKarakter are visited. A tagged child is hidden first
				// and then destroyed, and Destroy takes effect later in the frame.
				if(eleman.tag == "gosterObj")
				{
					Destroy(eleman.gameObject);
				}
			}
		}
	}
	
	/// <summary>
	/// Closes the main preview by running the full method with onay false.
	/// </summary>
	private void objeGosterAnaIslem()
	{
		objeGosterAnaIslem(false , ObjeGosterTur.Null , string.Empty);
	}
	
	/// <summary>
	/// The shorter overloads fill the missing arguments with an empty name and a null object before
	/// calling the full method.
	/// </summary>
	private void objeGosterAnaIslem(bool onay , ObjeGosterTur gTur)
	{
		objeGosterAnaIslem(onay , gTur , string.Empty , null);
	}
	
	private void objeGosterAnaIslem(bool onay , ObjeGosterTur gTur , GameObject gObje)
	{
		objeGosterAnaIslem(onay , gTur , string.Empty , gObje);
	}
	
	private void objeGosterAnaIslem(bool onay , ObjeGosterTur gTur , string ad)
	{
		objeGosterAnaIslem(onay , gTur , ad , null);
	}
	
	private void objeGosterAnaIslem(bool onay , ObjeGosterTur gTur , string ad, GameObject gObje)
	{
		GameObject objeGosterAnaObje = GameObject.Find("Efektler/objeAna");
		if(onay == true)
		{
			// Clearing first stops a new preview from stacking on top of the previous one.
			objeGosterAnaIslem(false , ObjeGosterTur.Null , string.Empty);
			// Passing true includes inactive descendants, so the fixed scene parts hidden by the
			// last clear become visible again.
			foreach(Transform eleman in objeGosterAnaObje.GetComponentsInChildren<Transform>(true))
			{
				eleman.gameObject.SetActive(true);
			}
			GameObject gosterObje = null;
			
			objeGosterMerkezScr merkezScr = objeGosterAnaObje.transform.Find("objeMerkez").GetComponent<objeGosterMerkezScr>();
			
			// Every open resets the center's sabitle flag and its y angle to 190°. Only the
			// GorevBekle and SeviyeAtladi branches then call sabitleIslem, each with a zero
			// vector.
			merkezScr.sabitle = false;
			
			merkezScr.transform.eulerAngles = new Vector3(0f , 190f , 0f);	
			
			
			// Vehicle preview: the show floor is on and the main floor is off. ad must be a key in
			// objeGosterTasitBoy and objeGosterTasitPoz, otherwise the dictionary lookup throws.
			if(gTur == ObjeGosterTur.Tasit)
			{
				
				objeGosterAnaObje.transform.Find("objeMerkez/objeGosterZemin").GetComponent<MeshRenderer>().enabled = true;
				objeGosterAnaObje.transform.Find("objeMerkez/objeGosterZemin/zeminic").GetComponent<MeshRenderer>().enabled = true;
				// The floor length follows the vehicle scale, with 12 as full length. The inner
				// floor grows as the vehicle shrinks. For example, objeGosterTasitBoy 6 gives a z
				// scale of 0.5 and an inner scale of 1.05.
				objeGosterAnaObje.transform.Find("objeMerkez/objeGosterZemin").localScale = new Vector3(2f , 2f , objeGosterTasitBoy[ad] / 12f);
				objeGosterAnaObje.transform.Find("objeMerkez/objeGosterZemin/zeminic").localScale = new Vector3(1f + (1f -objeGosterTasitBoy[ad] / 12f) / 10f , 1f + (1f -objeGosterTasitBoy[ad] / 12f) / 10f , 1f);
				objeGosterAnaObje.transform.Find("objeZeminAna").GetComponent<MeshRenderer>().enabled = false;
				
				gosterObje = Instantiate(Resources.Load("Tasitlar/" + ad)) as GameObject;
				gosterObje.name = ad;
				gosterObje.transform.parent = objeGosterAnaObje.transform.Find("objeMerkez");
				// objeGosterTasitPoz stores a 2D offset whose x becomes forward (z) and whose y
				// becomes height.
				gosterObje.transform.localPosition = gosterObje.transform.TransformDirection(new Vector3(0f , objeGosterTasitPoz[ad].y , objeGosterTasitPoz[ad].x));
				gosterObje.transform.localEulerAngles = Vector3.zero;
				// The vehicle uses one uniform scale equal to its objeGosterTasitBoy value, which
				// is the same value that sized the floor above.
				gosterObje.transform.localScale = new Vector3(objeGosterTasitBoy[ad] , objeGosterTasitBoy[ad] , objeGosterTasitBoy[ad]);
			}
			else if(gTur == ObjeGosterTur.Kargo || gTur == ObjeGosterTur.KargoZeminsiz)
			{
				// KargoZeminsiz differs from Kargo only by hiding the main floor. Both branches
				// clone gObje, so gObje must be non-null.
				if(gTur == ObjeGosterTur.KargoZeminsiz)
				{
					objeGosterAnaObje.transform.Find("objeZeminAna").GetComponent<MeshRenderer>().enabled = false;
				}
				gosterObje = Instantiate(gObje);
				gosterObje.name = gObje.name;
				gosterObje.transform.parent = objeGosterAnaObje.transform.Find("objeMerkez");
				gosterObje.transform.localPosition = Vector3.zero;
				char[] gObjeAdDizi = gosterObje.name.ToCharArray();
				// The last character of the name must be a single digit, because int.Parse throws
				// on anything else. It is used as a 1-based index into the eight-entry
				// seviyeListe, so valid digits are 1 to 8.
				int kargoTur = int.Parse(gObjeAdDizi[gObjeAdDizi.Length - 1].ToString());
				float[] seviyeListe = new float[0];
				// The first three letters choose the size table. A name that matches none of the
				// three prefixes leaves seviyeListe empty, and the indexing below then throws.
				if(gObjeAdDizi[0].ToString() == "k" && gObjeAdDizi[1].ToString() == "o" && gObjeAdDizi[2].ToString() == "l")
				{
					seviyeListe = new float[]{1f , 1.2f , 1.5f , 1.5f , 1.6f , 1.6f , 1.7f , 1.8f};
				}
				else if(gObjeAdDizi[0].ToString() == "t" && gObjeAdDizi[1].ToString() == "a" && gObjeAdDizi[2].ToString() == "h")
				{
					seviyeListe = new float[]{1.2f , 1.4f , 2.2f , 2.2f , 2.2f , 2.3f , 2.4f , 2.6f};
				}
				else if(gObjeAdDizi[0].ToString() == "k" && gObjeAdDizi[1].ToString() == "o" && gObjeAdDizi[2].ToString() == "n")
				{
					seviyeListe = new float[]{1.9f , 2.2f , 3f , 3f , 3.2f , 3.2f , 3.6f , 3.6f};
				}
				// Larger entries shrink the clone. For example, a name starting "kol" and ending
				// in 3 gives 40 / 1.5, so the clone is about 26.7 times gObje's scale.
				gosterObje.transform.localScale = gObje.transform.localScale * 40f / seviyeListe[kargoTur - 1];
			}
			else if(gTur == ObjeGosterTur.GorevBekle)
			{
				merkezScr.sabitleIslem(new Vector3(0f , 0f , 0f));
				// The cargo is built from the task record of vehicle ad. gorevGet returns values
				// that are cast to int here.
				GameObject kargoObje = kargoObjeYapici((int)gorevGet(ad , "kargoTur") , (int)gorevGet(ad , "kargoSeviye") , (int)gorevGet(ad , "kargoKalite") , (int)gorevGet(ad , "kargoHassas"));
				kargoObje.transform.parent = objeGosterAnaObje.transform.Find("objeMerkez");
				kargoObje.transform.localPosition = new Vector3(0f , 0f , -1f);
				char[] gObjeAdDizi = kargoObje.name.ToCharArray();
				int kargoTur = int.Parse(gObjeAdDizi[gObjeAdDizi.Length - 1].ToString());
				float[] seviyeListe = new float[0];
				if(gObjeAdDizi[0].ToString() == "k" && gObjeAdDizi[1].ToString() == "o" && gObjeAdDizi[2].ToString() == "l")
				{
					seviyeListe = new float[]{1f , 1.2f , 1.5f , 1.5f , 1.6f , 1.6f , 1.7f , 1.8f};
				}
				else if(gObjeAdDizi[0].ToString() == "t" && gObjeAdDizi[1].ToString() == "a" && gObjeAdDizi[2].ToString() == "h")
				{
					seviyeListe = new float[]{1.2f , 1.4f , 2.2f , 2.2f , 2.2f , 2.3f , 2.4f , 2.6f};
				}
				else if(gObjeAdDizi[0].ToString() == "k" && gObjeAdDizi[1].ToString() == "o" && gObjeAdDizi[2].ToString() == "n")
				{
					seviyeListe = new float[]{1.9f , 2.2f , 3f , 3f , 3.2f , 3.2f , 3.6f , 3.6f};
				}
				// Same table lookup as the Kargo branch but with factor 20 instead of 40, so the
				// same cargo appears at half that size.
				kargoObje.transform.localScale = kargoObje.transform.localScale * 20f / seviyeListe[kargoTur - 1];
				// The 60° y angle matches the anaBody angle set below, which keeps the vehicle
				// lined up with the cargo.
				kargoObje.transform.eulerAngles = new Vector3 (kargoObje.transform.eulerAngles.x , 60f , kargoObje.transform.eulerAngles.z);
				kargoObje.layer = 15;
				kargoObje.tag = "gosterObj";
				
				// Copies the live scene vehicle. Its tasitScr is disabled so Unity stops calling
				// its per-frame methods on the copy.
				GameObject tasitObje = Instantiate(tasitObjeler[ad].gameObject);
				tasitObje.name = ad;
				tasitObje.GetComponent<tasitScr>().enabled = false;
				tasitObje.transform.parent = objeGosterAnaObje.transform.Find("objeMerkez");
				tasitObje.transform.eulerAngles = Vector3.zero;
				tasitObje.GetComponent<tasitScr>().anaBody.localEulerAngles = new Vector3(0f , 60f , 0f);
				// The vehicle is placed so its rear collider edge, scaled by objeGosterTasitBoy, sits
				// behind the cargo. It is lowered 2.2 units and shifted along the cargo's axis by the
				// objeGosterTasitPoz y value.
				Vector3 kargoPoz = kargoObje.transform.position + kargoObje.transform.TransformDirection(0f , -2.2f , objeGosterTasitPoz[ad].y) + tasitObje.GetComponent<tasitScr>().anaBody.TransformDirection(0f , 0f , -tasitObje.GetComponent<tasitScr>().collArka * objeGosterTasitBoy[ad]);
				tasitObje.transform.position = kargoPoz;
				tasitObje.GetComponent<tasitScr>().anaBody.localScale = new Vector3(objeGosterTasitBoy[ad] , objeGosterTasitBoy[ad] , objeGosterTasitBoy[ad]);
				// The copy receives the lastiklerBasPoz of the scene vehicle it was cloned from.
				tasitObje.GetComponent<tasitScr>().lastiklerBasPozDon(tasitObjeler[ad].gameObject.GetComponent<tasitScr>().lastiklerBasPoz);
				tasitObje.tag = "gosterObj";
				GameObject tKargoObje = null;
				// Passing true reaches inactive children too. If several children are named
				// kargoObj, the last one found is kept.
				foreach(Transform eleman in tasitObje.GetComponentsInChildren<Transform>(true))
				{
					eleman.gameObject.layer = 15;
					if(eleman.name == "kargoObj")
					{
						tKargoObje = eleman.gameObject;
					}
				}
				// When the vehicle has no kargoObj child, a 0.7-scale clone of the cargo is
				// parented to anaBody. It is named kargoObj so later searches find it.
				if(tKargoObje == null)
				{
					tKargoObje = Instantiate(kargoObje);
					tKargoObje.transform.parent = tasitObje.GetComponent<tasitScr>().anaBody;
					tKargoObje.transform.localEulerAngles = new Vector3(-90 , 90 , 0);
					tKargoObje.transform.localScale = tKargoObje.transform.localScale * 0.7f;
					tKargoObje.transform.position = kargoPoz + tasitObje.GetComponent<tasitScr>().anaBody.TransformDirection(0f , 0.5f , -0.5f);
					tKargoObje.name = "kargoObj";
				}
				// The minibus and carrier scene appears only when more minibuses were bought than
				// are in use, or when the task's tasimazaman string is not empty.
				if(minibusAlinan > minibusKullanilan || (string)gorevGet(ad , "tasimazaman") != string.Empty)
				{
					gosterObje = Instantiate(Resources.Load("Tasitlar/tasiyici_minibus")) as GameObject;
					gosterObje.name = "minibus";
					gosterObje.transform.parent = objeGosterAnaObje.transform.Find("objeMerkez");
					gosterObje.transform.localPosition = new Vector3(-2f , 0.15f , 0.4f);
					gosterObje.transform.eulerAngles = new Vector3(0f , 115f , 0f);
					gosterObje.transform.localScale = new Vector3(8f , 8f , 8f);
					gosterObje.tag = "gosterObj";
					gosterObje.layer = 15;
					if(objeForkOnay == true)
					{
						// objeForkTasitPoz is set to 0.5 units behind kargoPoz along the vehicle
						// body's z axis, before the forklift is built below.
						objeForkTasitPoz = kargoPoz + tasitObje.GetComponent<tasitScr>().anaBody.TransformDirection(0f , 0f , -0.5f);
					}
					GameObject tasiyici = Instantiate(Resources.Load("Karakterler/tasiyici")) as GameObject;
					tasiyici.name = "tasiyici";
					tasiyici.transform.parent = objeGosterAnaObje.transform.Find("objeMerkez");
					tasiyici.transform.localPosition = new Vector3(0.5f , 0f , -0.8f);
					tasiyici.transform.localScale = new Vector3(0.7f , 0.7f , 0.7f);
					tasiyici.tag = "gosterObj";
					GameObject anaKargoObj = kargoKaliteObjYapici((int)gorevGet(ad , "kargoTur") , (int)gorevGet(ad , "kargoKalite") , (int)gorevGet(ad , "kargoHassas"));
					// Divides the scale by 0.1 × (1 + kargoTur). For example, kargoTur 2 divides
					// by 0.3, so the object grows about 3.33 times.
					anaKargoObj.transform.localScale /= 0.1f * (1 + (int)gorevGet(ad , "kargoTur"));
					anaKargoObj.transform.parent = tasiyici.transform;
					anaKargoObj.transform.localPosition = new Vector3(0f , 0.45f , 0.4f);
					// The first point passed equals the localPosition set above. The cargo
					// transform is handed over as the third argument.
					tasiyici.GetComponent<karakterScr>().tasiyiciBaslat(new Vector3(0.5f , 0f , -0.8f) , new Vector3(1.75f , 0f , 0f) , anaKargoObj.transform);
					
					foreach(Transform eleman in tasiyici.GetComponentsInChildren<Transform>())
					{
						eleman.gameObject.layer = 15;
					}
					
					// For gorevKazanc the vehicle's cargo and the carrier's cargo are hidden, and
					// the carrier is moved to (0, 0.0118, -2.35) facing 180°.
					if(panelUyariIslem == "gorevKazanc")
					{
						tKargoObje.SetActive(false);
						tasiyici.GetComponent<karakterScr>().tasiyiciBitir();
						tasiyici.transform.localPosition = new Vector3(0f , 0.0118f , -2.35f);
						tasiyici.transform.localEulerAngles = new Vector3(0f , 180f , 0f);
						tasiyici.GetComponent<karakterScr>().tasiyiciKargoObj.gameObject.SetActive(false);
					}
					// The forklift variant stores objeForkKargoPoz and objeForkKargoObj in fields
					// and seats the carrier on the forklift with the "otur" animation.
					if(objeForkOnay == true)
					{
						objeForkObj = Instantiate(Resources.Load("Tasitlar/forklift")) as GameObject;
						objeForkObj.name = "forklift";
						objeForkObj.transform.parent = objeGosterAnaObje.transform.Find("objeMerkez");
						objeForkObj.transform.position = kargoObje.transform.position + kargoObje.transform.TransformDirection(2.5f , -3f , 0.15f);
						objeForkObj.transform.localEulerAngles = new Vector3(0f , -30f , 0f);
						objeForkObj.transform.localScale = new Vector3(8f , 8f , 8f);
						objeForkObj.tag = "gosterObj";
					
						foreach(Transform eleman in objeForkObj.GetComponentsInChildren<Transform>())
						{
							eleman.gameObject.layer = 15;
						}
					
						objeForkKargoPoz = kargoObje.transform.position;
						objeForkKargoObj = tKargoObje.transform;
						tasiyici.GetComponent<karakterScr>().tasiyiciBitir();
						tasiyici.GetComponent<karakterScr>().sadeAnimasyon = "otur";
						tasiyici.GetComponent<karakterScr>().tasiyiciKargoObj.gameObject.SetActive(false);
						tasiyici.transform.parent = objeForkObj.transform;
						tasiyici.transform.localPosition = new Vector3(-0.00103f , 0.0118f , 0.0011f);
						tasiyici.transform.localEulerAngles = Vector3.zero;
						// The forklift is scaled 8, so a 0.06 local scale gives the carrier an
						// effective scale of about 0.48 relative to objeMerkez.
						tasiyici.transform.localScale = new Vector3(0.06f , 0.06f , 0.06f);
					}
				}
			}
			else if(gTur == ObjeGosterTur.Fork)
			{
				gosterObje = Instantiate(Resources.Load("Tasitlar/forklift")) as GameObject;
				gosterObje.name = "forklift";
				gosterObje.transform.parent = objeGosterAnaObje.transform.Find("objeMerkez");
				gosterObje.transform.localPosition = new Vector3(0f , 0.25f , 0f);
				gosterObje.transform.localEulerAngles = new Vector3(0f , 0f , 0f);
				gosterObje.transform.localScale = new Vector3(13f , 13f , 13f);
				gosterObje.tag = "gosterObj";
			}
			else if(gTur == ObjeGosterTur.Minibus)
			{
				gosterObje = Instantiate(Resources.Load("Tasitlar/tasiyici_minibus")) as GameObject;
				gosterObje.name = "minibus";
				gosterObje.transform.parent = objeGosterAnaObje.transform.Find("objeMerkez");
				gosterObje.transform.localPosition = new Vector3(0f , 0.13f , 0.14f);
				gosterObje.transform.localEulerAngles = new Vector3(0f , 0f , 0f);
				gosterObje.transform.localScale = new Vector3(8f , 8f , 8f);
				gosterObje.tag = "gosterObj";
				gosterObje.layer = 15;
			}
			else if(gTur == ObjeGosterTur.SeviyeAtladi)
			{
				// Level-up preview: the main floor is hidden and the seviyeatladi prefab is tilted
				// 345° toward the camera.
				merkezScr.sabitleIslem(new Vector3(0f , 0f , 0f));
				objeGosterAnaObje.transform.Find("objeZeminAna").GetComponent<MeshRenderer>().enabled = false;
				gosterObje = Instantiate(Resources.Load("seviyeatladi")) as GameObject;
				gosterObje.name = "seviyeatladi";
				gosterObje.transform.parent = objeGosterAnaObje.transform.Find("objeMerkez");
				gosterObje.transform.localPosition = new Vector3(0f , -1f , -0.5f);
				gosterObje.transform.localEulerAngles = new Vector3(345f , 180f , 0f);
				gosterObje.tag = "gosterObj";
				gosterObje.layer = 15;
			}
			// Final pass over gosterObje and its active children. The Tasit and Kargo branches set
			// no layer themselves and rely on it. In GorevBekle, gosterObje is the minibus, or
			// null when no minibus was built.
			if(gosterObje != null)
			{
				gosterObje.tag = "gosterObj";
				foreach(Transform eleman in gosterObje.GetComponentsInChildren<Transform>())
				{
					eleman.gameObject.layer = 15;
				}
			}
			objeGosterAnaKamera.SetActive(true);
		}
		else
		{
			// Without the true flag only active descendants are visited. The root is kept, while
			// every other transform is hidden and destroyed if tagged.
			objeGosterAnaKamera.SetActive(false);
			foreach(Transform eleman in objeGosterAnaObje.GetComponentsInChildren<Transform>())
			{
				if(eleman.name != objeGosterAnaObje.name)
				{
					eleman.gameObject.SetActive(false);
					if(eleman.tag == "gosterObj")
					{
						Destroy(eleman.gameObject);
					}
				}
				// These three resets sit inside the loop. Because the root is always among the
				// visited transforms, they run at least once, which restores the main floor on and
				// both show floors off.
				objeGosterAnaObje.transform.Find("objeZeminAna").GetComponent<MeshRenderer>().enabled = true;
				objeGosterAnaObje.transform.Find("objeMerkez/objeGosterZemin").GetComponent<MeshRenderer>().enabled = false;
				objeGosterAnaObje.transform.Find("objeMerkez/objeGosterZemin/zeminic").GetComponent<MeshRenderer>().enabled = false;
			}
		}
	}
	private enum TexTur {ZeminMin , MerMin , Sag};
	/// <summary>
	/// Rebuilds the vehicle and minibus lookups from the scene, then reads stored values.
	/// PlayerPrefs returns 0 or an empty string for absent keys. ilk true records park transforms
	/// and restores tasks; ilk false reads the park transforms back.
	/// </summary>
	public void baslaIslemler(bool ilk)
	{
		tasitObjeler = new Dictionary<string , Transform>();
		foreach(Transform eleman in GameObject.Find("Tasitlar").transform)
		{
			string tTipAd = string.Empty;
			// The key drops the last three characters of the child's name. For example, "abcdef"
			// becomes "abc", and a name of three or fewer characters gives an empty key. A
			// repeated key keeps the last child.
			for(int si = 0 ; si < eleman.name.Length - 3 ; si++)
			{
				tTipAd += eleman.name[si];
			}
			tasitObjeler[tTipAd] = eleman;
		}
		
		minibusObjeler = new Dictionary<string , Transform>();
		foreach(Transform eleman in GameObject.Find("HaritaGen/Merkez_Objeler/minibusler").transform)
		{
			minibusObjeler[eleman.name] = eleman;
		}
		
		// Only elements of the stored arrays are overwritten, never dictionary entries, so writing
		// during the foreach does not change the collection being enumerated.
		foreach(KeyValuePair<string , string[]> eleman in ticaretTasitDepoObje)
		{
			for(int i2 = 0 ; i2 < eleman.Value.Length ; i2++)
			{
				ticaretTasitDepoObje[eleman.Key][i2] = PlayerPrefs.GetString("tasitDepo" + eleman.Key + i2);
			}
		}
		for(int i = 0 ; i < ticaretDepoObjeler.Length ; i++)
		{
			ticaretDepoObjeler[i] = PlayerPrefs.GetString("depoObjeler" + i);
		}
		tasitAlinan["kamyon"] = PlayerPrefs.GetInt("tasitalinankamyon");
		tasitAlinan["gemi"] = PlayerPrefs.GetInt("tasitalinangemi");
		tasitAlinan["ucak"] = PlayerPrefs.GetInt("tasitalinanucak");
		tasitAlinanDenet();
		
		minibusAlinan = PlayerPrefs.GetInt("minibusalinan");
		// An absent key reads as 0, so a first run starts with one minibus. A stored 0 is also
		// raised to 1, and the same rule applies to bolgeAlinan.
		if(minibusAlinan == 0)
		{
			minibusAlinan = 1;
		}
		minibusKullanilan = PlayerPrefs.GetInt("minibuskullanilan");
		minibusDenet();
		
		bolgeAlinan = PlayerPrefs.GetInt("bolgealinan");
		if(bolgeAlinan == 0)
		{
			bolgeAlinan = 1;
		}
		bolgeAlinanKontrol();
		
		// The storage count falls back to 20 when the stored value is 0 or absent.
		ticaretDepoAlinan = PlayerPrefs.GetInt("depoalinan");
		if(ticaretDepoAlinan == 0)
		{
			ticaretDepoAlinan = 20;
		}
		
		seviyeOran = PlayerPrefs.GetInt("seviyeoran");
		seviyeDenet();
		
		para = PlayerPrefs.GetInt("para");
		anahtar = PlayerPrefs.GetInt("anahtar");
		guiEkD.islemYap("para");
		
		ticaretSatisGuncelle();
		genScrD.efektSesIslem(PlayerPrefs.GetInt("efektses"));
		genScrD.muzikSesIslem(PlayerPrefs.GetInt("muzikses"));
		// First call: the current scene transforms of each vehicle become its park position and
		// rotation, and are written as six floats per vehicle key.
		if(ilk == true)
		{
			tasitObjelerParkPoz = new Dictionary<string , Vector3>();
			tasitObjelerParkRot = new Dictionary<string , Vector3>();
			foreach(Transform eleman in GameObject.Find("Tasitlar").transform)
			{
				string tTipAd = string.Empty;
				for(int si = 0 ; si < eleman.name.Length - 3 ; si++)
				{
					tTipAd += eleman.name[si];
				}
				tasitObjelerParkPoz[tTipAd] = eleman.position;
				tasitObjelerParkRot[tTipAd] = eleman.eulerAngles;
				PlayerPrefs.SetFloat("parkPoz" + tTipAd + "x" , eleman.position.x);
				PlayerPrefs.SetFloat("parkPoz" + tTipAd + "y" , eleman.position.y);
				PlayerPrefs.SetFloat("parkPoz" + tTipAd + "z" , eleman.position.z);
				
				PlayerPrefs.SetFloat("parkRot" + tTipAd + "x" , eleman.eulerAngles.x);
				PlayerPrefs.SetFloat("parkRot" + tTipAd + "y" , eleman.eulerAngles.y);
				PlayerPrefs.SetFloat("parkRot" + tTipAd + "z" , eleman.eulerAngles.z);
			}
			soforObje = GameObject.Find("HaritaGen/Merkez_Objeler/Karakterler/sofor").transform;
			pilotObje = GameObject.Find("HaritaGen/Merkez_Objeler/Karakterler/pilot").transform;
			kaptanObje = GameObject.Find("HaritaGen/Merkez_Objeler/Karakterler/kaptan").transform;
			tasiyiciObje = GameObject.Find("HaritaGen/Merkez_Objeler/Karakterler/tasiyici").transform;
			sismanustaObje = GameObject.Find("HaritaGen/Merkez_Objeler/Karakterler/sismanusta").transform;
			muhasebeciObje = GameObject.Find("HaritaGen/Merkez_Objeler/Karakterler/muhasebeci").transform;
			depocuObje = GameObject.Find("HaritaGen/Merkez_Objeler/Karakterler/depocu").transform;
			
			foreach(KeyValuePair<string , Transform> eleman in tasitObjeler)
			{		
				// A vehicle has an active task when its poz is non-zero. If bitirpoz is also set,
				// a cargo is built, loaded into the vehicle and the template destroyed. bekle 1
				// reapplies the waiting state.
				if((Vector3)gorevGet(eleman.Key , "poz") != Vector3.zero)
				{
					if((Vector3)gorevGet(eleman.Key , "bitirpoz") != Vector3.zero)
					{
						GameObject kargoObje = kargoObjeYapici((int)gorevGet(eleman.Key , "kargoTur") , (int)gorevGet(eleman.Key , "kargoSeviye") , (int)gorevGet(eleman.Key , "kargoKalite") , (int)gorevGet(eleman.Key , "kargoHassas"));
						kargoKasayaYukle(eleman.Value , kargoObje);
						Destroy(kargoObje);
					}
					if((int)gorevGet(eleman.Key , "bekle") == 1)
					{
						gorevTasitBekleAyarla(eleman.Key);
					}
				}
				// Runs for every vehicle, whether or not it has a task.
				ticaretTasitDepoGuncelle(eleman.Key);
			}
		}
		else
		{
			tasitObjelerParkPoz = new Dictionary<string , Vector3>();
			tasitObjelerParkRot = new Dictionary<string , Vector3>();
			foreach(Transform eleman in GameObject.Find("Tasitlar").transform)
			{
				string tTipAd = string.Empty;
				for(int si = 0 ; si < eleman.name.Length - 3 ; si++)
				{
					tTipAd += eleman.name[si];
				}
				// Later calls read the six floats back. A missing key gives 0 for that component.
				tasitObjelerParkPoz[tTipAd] = new Vector3(PlayerPrefs.GetFloat("parkPoz" + tTipAd + "x") ,
															PlayerPrefs.GetFloat("parkPoz" + tTipAd + "y") , 
														 	PlayerPrefs.GetFloat("parkPoz" + tTipAd + "z")
														 );
				tasitObjelerParkRot[tTipAd] = new Vector3(PlayerPrefs.GetFloat("parkRot" + tTipAd + "x") ,
															PlayerPrefs.GetFloat("parkRot" + tTipAd + "y") , 
														 	PlayerPrefs.GetFloat("parkRot" + tTipAd + "z")
														 );
			}
		}
	}
	
	public void OnEnable()
	{
		// The first enable only sets ilkOnEnable. Each later enable reloads state with ilk false,
		// which keeps the stored park transforms.
		if(ilkOnEnable == true)
		{
			baslaIslemler(false);
		}
		else
		{
			ilkOnEnable = true;
		}
	}
	
	
	/// <summary>
	/// pauseStatus is not read, so each call pauses the music whenever genScrD exists.
	/// </summary>
	private void OnApplicationPause(bool pauseStatus)
	{
		if(genScrD != null)
		{
			genScrD.muzikSes.Pause();
		}
	}
	
	/// <summary>
	/// odakVar is not read, so each focus callback resumes the music, whether focus was gained or
	/// lost.
	/// </summary>
	private void OnApplicationFocus(bool odakVar)
	{
		if(genScrD != null)
		{
			genScrD.muzikSes.UnPause();
		}
	}
}
