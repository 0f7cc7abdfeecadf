/*
 * Drives a Unity camera rig and streams the world around a controlled vehicle. Each frame, Update
 * starts the bolgeAtlaIslem coroutine, which activates scene objects near a focus point,
 * deactivates distant ones and spawns traffic; while tasitObj is set, Update also runs
 * bolgeSinirKontrol and altindanGec. LateUpdate then moves this transform and uses Camera.main's
 * local z as zoom distance, in one of three modes: following the vehicle, handling touch pan,
 * pinch zoom and rotate with inertia, or playing the opening fly-in that moves kameraDurum from
 * empty to "basla" to "sirket". haritaAcIslem swaps map layers and saves or restores the view, and
 * the remaining public methods serve other scripts with parking slots, pixel-map lookups, a Bezier
 * helper and sound playback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class genScr : MonoBehaviour {
	private guiScr guiScrD;
	public Transform transformIslem;
	//ses
	public AudioSource toprakSes,dalgaSes,muzikSes,tikSes,pacilSes,pkapanSes,seviyeatladiSes,karakterSes;
	public AudioSource polissirenSes,ucakfrenSes;
	public UnityEngine.Audio.AudioMixer sesMixer;
	public Transform tasitObj;
	public Transform golgeTasitObj;
	public tasitScr tasitScrD;
	public string kameraDurum = string.Empty;
	/// <summary>
	/// Vector3.zero means no drag has started yet; the first raycast hit of a drag stores the rig
	/// position here and the hit point in kameraHareketHitPozBas.
	/// </summary>
	private Vector3 kameraHareketPozOnce = Vector3.zero;
	private Vector3 kameraHareketHitPozBas = Vector3.zero;
	private Vector3 kameraHareketHitPozFark = Vector3.zero;
	/// <summary>
	/// This is the last frame's pan step. After release it is reused as inertia and divided by 1.5
	/// each frame.
	/// </summary>
	private Vector3 kameraHareketHitPozDelta = Vector3.zero;
	/// <summary>
	/// An inactive copy of the main camera is made at drag start, and raycasts go through it, so
	/// the ray keeps the starting pose while the rig moves under the finger.
	/// </summary>
	private GameObject kameraKlon;
	/// <summary>
	/// A donderOranBas of 0 means no two-finger baseline is stored yet; donderDelta is the last yaw
	/// step and is kept as spin inertia.
	/// </summary>
	private float donderOranBas,donderKameraOnce,donderDelta;
	private float yaklasOranBas,yaklasKameraOnce,yaklasDelta;
	private bool ikiParmakIslem;
	//
	public GameObject baslangicBulutlar;
	/// <summary>
	/// Auto-move targets set from outside. A zero position or a zero length means none, and any
	/// held pointer clears them.
	/// </summary>
	public Vector3 otoKamPoz;
	public float otoKamBoy;
	public bool kamDurumKlit;
	public Vector3 haritaYerGoster;
	/// <summary>
	/// Seconds waited before gliding to haritaYerGoster; the glide starts after 0.5.
	/// </summary>
	private float haritaYerGosterBasSay;
	//
	public yardimciAracScr forkliftScrD;
	private Transform efektGenel;
	private GameObject altindanGecObj;
	private bool altindanGecOnay;
	//
	private Vector3 bolgePoz;
	/// <summary>
	/// Number of spawned cars; bolgeAtlaIslem spawns no more once it reaches 20.
	/// </summary>
	public int otomobilSay;
	public bool bolgeAtlaTamamla;
	/// <summary>
	/// Progress of the current streaming pass, computed as nesneSay/4500.
	/// </summary>
	public float bolgeAtlamaOran;
	/// <summary>
	/// Counts deactivations since the last yield. It persists across passes.
	/// </summary>
	private int bolgeAtlamaIslemAralik;
	public bool haritaAcDurum,haritaAcDurumTam = true;
	/// <summary>
	/// The view is saved when the map opens in state "sirket" and restored when it closes: x holds
	/// yaw and y holds roll, or x and z of the position.
	/// </summary>
	private Vector2 haritaRenderOnceRot = new Vector2(-20,0);
	private Vector2 haritaRenderOncePoz = new Vector3(32,40.3f);
	/// <summary>
	/// Seconds since the last border check, which runs once this exceeds 0.3.
	/// </summary>
	private float bolgeSinirSay;
	/// <summary>
	/// Last vehicle position found on an allowed pixel. Zero means none, and a send-back then uses
	/// guiScrD.iconTasitParkPoz.
	/// </summary>
	private Vector3 bolgeSinirSonPoz;
	
	//sinir
	public static Color[] haritaRenk;
	//park yeri
	//kare1_1=32_42 saga, kare1_2=31.5_42 saga, kare1_3=30.8_42 saga ... -> kare2_1=30.8_41.9 uçta ... -> kare3=31.5_41.9 -> kare4=32_41.9
	
	private Dictionary<int, Vector3[]> merkezParkBas = new Dictionary<int,Vector3[]>(){
		{0, new Vector3[]{new Vector3(31.6f,0,41.7f),new Vector3(31.656f,0,42.026f),new Vector3(32.242f,0,41.978f),new Vector3(32.214f,0,41.726f)}},
		{1, new Vector3[]{new Vector3(31.6f,0,41.7f),new Vector3(31.656f,0,42.026f),new Vector3(32.05f,0,41.998f),new Vector3(32.021f,0,41.753f)}},
		{2, new Vector3[]{new Vector3(31.6f,0,41.7f),new Vector3(31.656f,0,42.026f),new Vector3(31.858f,0,42.025f),new Vector3(31.828f,0,41.78f)}},
		{3, new Vector3[]{new Vector3(31.6f,0,41.7f),new Vector3(31.656f,0,42.026f),new Vector3(31.204f,0,42.118f),new Vector3(31.167f,0,41.874f)}},
		{4, new Vector3[]{new Vector3(31.6f,0,41.7f),new Vector3(31.656f,0,42.026f),new Vector3(30.998f,0,42.147f),new Vector3(30.971f,0,41.902f)}},
		{5, new Vector3[]{new Vector3(31.6f,0,41.7f),new Vector3(31.656f,0,42.026f),new Vector3(30.814f,0,42.173f),new Vector3(30.783f,0,41.929f)}}
	};
	/// <summary>
	/// Keyed 0 to 5 like merkezParkDolu. The third point of each array starts at zero and is
	/// overwritten by merkezParkYerIste with a point in front of the car that takes the slot.
	/// </summary>
	private Dictionary<int, Vector3[]> merkezParkSon = new Dictionary<int,Vector3[]>(){
		{0, new Vector3[]{new Vector3(32.264f,0,42.158f),new Vector3(31.494f,0,42.258f),Vector3.zero}},
		{1, new Vector3[]{new Vector3(32.080f,0,42.184f),new Vector3(31.494f,0,42.258f),Vector3.zero}},
		{2, new Vector3[]{new Vector3(31.882f,0,42.212f),new Vector3(31.494f,0,42.258f),Vector3.zero}},
		{3, new Vector3[]{new Vector3(31.223f,0,42.306f),new Vector3(31.494f,0,42.258f),Vector3.zero}},
		{4, new Vector3[]{new Vector3(31.033f,0,42.333f),new Vector3(31.494f,0,42.258f),Vector3.zero}},
		{5, new Vector3[]{new Vector3(30.837f,0,42.351f),new Vector3(31.494f,0,42.258f),Vector3.zero}}
	};
	/// <summary>
	/// The car holding each slot, or null when the slot is free.
	/// </summary>
	private GameObject[] merkezParkDolu = new GameObject[6];
	public Transform[] merkezKavsaklar;

	void Awake(){
	}
	
	// Use this for initialization
	void Start () {
		// Helper objects are found by scene path and must exist. The shadow stays hidden until a
		// truck or aircraft is set.
		guiScrD = GameObject.Find ("GUIEkran").GetComponent<guiScr> ();
		transformIslem = new GameObject ("transformIslem").transform;
		golgeTasitObj = GameObject.Find ("Efektler/golgeTasit").transform;
		golgeTasitObj.gameObject.SetActive (false);
		forkliftScrD = GameObject.Find ("Efektler/forklift").GetComponent<yardimciAracScr> ();
		efektGenel = GameObject.Find ("Efektler/efektGenel").transform;
		//ses
		foreach(AudioSource ases in Camera.main.GetComponents<AudioSource> ()){
			if(ases.clip.name == "toprak"){
				toprakSes = ases;
			}
			if(ases.clip.name == "dalga"){
				dalgaSes = ases;
			}
			if(ases.clip.name == "m2"){
				muzikSes = ases;
			}
			if(ases.clip.name == "tik"){
				tikSes = ases;
			}
			if(ases.clip.name == "pacil"){
				pacilSes = ases;
			}
			if(ases.clip.name == "pkapan"){
				pkapanSes = ases;
			}
			if(ases.clip.name == "seviyeatladi"){
				seviyeatladiSes = ases;
			}
			if(ases.clip.name == "k1"){
				karakterSes = ases;
			}
			if(ases.clip.name == "polissiren"){
				polissirenSes = ases;
			}
			if(ases.clip.name == "ucakfren"){
				ucakfrenSes = ases;
			}
		}
		// Runs for the object's lifetime and replaces the music clip whenever it stops.
		StartCoroutine (muzikDongu ());
	}
	
	// Update is called once per frame
	void Update () {
		// Starting the coroutine every frame costs little, because it returns at once unless the
		// focus point moved more than 5 units. It also sets bolgePoz before its first yield, so
		// starts in the following frames exit unless the focus moves again.
		if(haritaAcDurum == false || guiScrD.haritaAcikYukle == true || kameraDurum == string.Empty){
			StartCoroutine (bolgeAtlaIslem ());
		}
		// Without a vehicle the border warning is switched off and the per-vehicle checks are
		// skipped.
		if(tasitObj == null){
			guiScrD.sinirEkranOnay = false;
		}else{ //devam ediyor
			bolgeSinirKontrol();
			altindanGec();
		}
	}
	public void tasitObjYap(){
		// Clears the vehicle and hides its shadow.
		tasitObjYap (null);
	}
	public void tasitObjYap(Transform obj){
		if(obj == null){
			tasitObj = null;
			golgeTasitObj.gameObject.SetActive(false);
		}else{
			tasitObj = obj;
			// LateUpdate and the border check read tasitScrD every frame, so it must change
			// together with tasitObj.
			tasitScrD = tasitObj.GetComponent<tasitScr>();
			if(tasitScrD.tasitTurSec == tasitScr.tasitTur.kamyon || tasitScrD.tasitTurSec == tasitScr.tasitTur.ucak){
				golgeTasitObj.gameObject.SetActive(true);
				// The shadow texture is loaded by the body's name; only trucks and aircraft get a
				// shadow.
				golgeTasitObj.gameObject.GetComponent<Projector>().material.mainTexture = Resources.Load("Golgeler/golge_"+tasitScrD.anaBody.name) as Texture;
			}else{
				golgeTasitObj.gameObject.SetActive(false);
			}
		}
	}
	void LateUpdate () {
		// Near and far zoom limits for Camera.main's local z, where less negative is closer, plus
		// the rectangle from layAlan2 to layAlan that bounds the rig's x and z. layZBelir widens
		// the margins and scales pinch zoom; opening the map swaps in much wider values.
		float kameraZGeri1 = -1.5f; //oyun-max pano
		float kameraZGeri2 = -4f; //oyun-min pano
		Vector2 layAlan = new Vector2(36f,43f);
		Vector2 layAlan2 = new Vector2(29f,37f);
		float layZBelir = 1f; //hepsine ait bir sayi
		if(haritaAcDurum){ 
			kameraZGeri1 = -20;
			kameraZGeri2 = -50;
			layAlan = new Vector2(100f,100f);
			layAlan2 = new Vector2(0f,0f);
			layZBelir = 10;
			haritaAcDurumTam = true;
		}else{
			haritaAcDurumTam = false;
		}
		if(tasitObj != null && haritaAcDurum == false){ //otomobil ve helikopter icin
			transform.position = tasitObj.position;
			// Eases the yaw toward the vehicle body's yaw, with the pitch fixed at 50 degrees.
			transform.rotation= Quaternion.Lerp(transform.rotation,Quaternion.Euler( 0,tasitScrD.anaBody.eulerAngles.y,0 )*Quaternion.Euler( 50,0,0 ),Time.deltaTime);
			float hizOran = 1;
			// Zoom runs three times faster when the camera is farther out than kameraZGeri1 -
			// tasitGuc. Example: kameraZGeri1 -1.5, tasitGuc 2 and tasitYukseklik 1 give a target
			// z of -3, and at z -4 the pull-in is tripled.
			if(Camera.main.transform.localPosition.z < kameraZGeri1 - tasitScrD.tasitGuc){
				hizOran=3;
			}
			Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.localPosition,new Vector3(0,0,kameraZGeri1- tasitScrD.tasitGuc + (tasitScrD.tasitYukseklik/2)),Time.deltaTime*hizOran); //oyun sirasinda
			if(tasitScrD.tasitTurSec == tasitScr.tasitTur.kamyon || tasitScrD.tasitTurSec == tasitScr.tasitTur.ucak){ //otomobil golge
				// The shadow sits 0.06 units behind along the body, lies flat at pitch 90 and
				// follows the body's yaw.
				golgeTasitObj.position = tasitObj.position+tasitScrD.anaBody.TransformDirection(0,0,-0.06f);
				golgeTasitObj.rotation = Quaternion.Euler(90,tasitScrD.anaBody.rotation.eulerAngles.y,0);
			}
		}else{ //devam ediyor
			// Just after the map opens, the camera is pulled to kameraZGeri1+0.4 (-19.6) and
			// tilted straight down. haritaAcDurumTam stays false until z is within 0.5 of
			// kameraZGeri1.
			if(kameraDurum == "sirket" && haritaAcDurum == true && Camera.main.transform.localPosition.z > kameraZGeri1 + 0.5f){ //harita acilinca kameranin zoom kalkmasi
				Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.localPosition,new Vector3(Camera.main.transform.localPosition.x,Camera.main.transform.localPosition.y,kameraZGeri1+0.4f),Time.deltaTime*10);
				transform.rotation= Quaternion.Lerp(transform.rotation,Quaternion.Euler( 90,0,0 ),Time.deltaTime*10);
				haritaAcDurumTam = false;	
			}else if(kameraDurum == "sirket"){ //harita
				if(Input.GetButton("Fire1") == true && kamDurumKlit == false){
					// A non-zero second pointer means a two-finger gesture. The twist angle is
					// transformIslem's yaw when it looks from the first pointer to the second, and
					// the pinch is the distance between the pointers.
					if(guiScrD.mouse2Poz != Vector2.zero){
						transformIslem.position = new Vector3(guiScrD.mousePoz.x,0,guiScrD.mousePoz.y);
						transformIslem.LookAt(new Vector3(guiScrD.mouse2Poz.x,0,guiScrD.mouse2Poz.y));
						// On the first two-finger frame, the baseline angle, rig yaw, pointer
						// distance and zoom are stored; later frames apply offsets from these.
						if(donderOranBas == 0){
							donderOranBas = transformIslem.eulerAngles.y;
							donderKameraOnce = transform.eulerAngles.y;
							//
							yaklasOranBas = Vector2.Distance(guiScrD.mousePoz,guiScrD.mouse2Poz);
							yaklasKameraOnce = Camera.main.transform.localPosition.z;
						}
						// Twisting rotates the view only while the map is closed.
						if(haritaAcDurum == false){
							float donOnce = transform.eulerAngles.y;
							transform.eulerAngles = new Vector3(transform.eulerAngles.x,donderKameraOnce+(transformIslem.eulerAngles.y - donderOranBas),transform.eulerAngles.z);
							//
							donderDelta = transform.eulerAngles.y - donOnce;
							// Wraps the frame's yaw change into -180..180 so that crossing 0/360
							// gives a small step: going from 359 to 1 degrees gives -358, which
							// becomes +2. Only the positive side is then capped at 90.
							if(donderDelta > 180){ donderDelta -= 360; }
							if(donderDelta < -180){ donderDelta +=360; }
							donderDelta = Mathf.Min(donderDelta,90);
						}
						//
						float onceKPoz = Camera.main.transform.localPosition.z;
						// Zoom is the stored z plus the change in pointer distance times
						// layZBelir*10. Spreading the pointers by 0.05 moves z 0.5 closer with the
						// map closed, and 5 with it open.
						Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,Camera.main.transform.localPosition.y,yaklasKameraOnce + ((Vector2.Distance(guiScrD.mousePoz,guiScrD.mouse2Poz) - yaklasOranBas) * (layZBelir * 10)));
						yaklasDelta = Camera.main.transform.localPosition.z - onceKPoz;
						ikiParmakIslem = true;
						// Clears pan inertia so that releasing after a pinch does not slide the
						// view.
						kameraHareketHitPozDelta = Vector3.zero;
					}else{
						// Once a pinch has happened during this press, the single remaining
						// pointer does not pan. Only the angle baseline is reset, so a new second
						// pointer starts fresh.
						if(ikiParmakIslem == true){
							donderOranBas = 0;
						}else{
							if(kameraKlon == null){
								kameraKlon = Instantiate(Camera.main.gameObject,Camera.main.transform.position,Camera.main.transform.rotation) as GameObject;
								kameraKlon.SetActive(false);
							}
							Ray ray = kameraKlon.GetComponent<Camera>().ScreenPointToRay(new Vector3(guiScrD.anaMousePosition.x,guiScrD.anaMousePosition.y, 0));
							RaycastHit hit;
							// Only colliders on layer 10 can be hit.
							int layerMask = 1 << 10; //sadece belirlenen layer
							// A hit exactly at the origin counts as no hit.
							if(Physics.Raycast(ray,out hit, 1000,layerMask) && hit.point != Vector3.zero){
								if(kameraHareketPozOnce == Vector3.zero){
									kameraHareketPozOnce = transform.position;
									kameraHareketHitPozBas = hit.point;
								}
								Vector3 fark = kameraHareketHitPozFark;
								kameraHareketHitPozFark = hit.point - kameraHareketHitPozBas;
								// Moving the rig opposite to the hit point's movement keeps the
								// touched ground under the pointer.
								transform.position = kameraHareketPozOnce-new Vector3(kameraHareketHitPozFark.x,0,kameraHareketHitPozFark.z);
								//
								kameraHareketHitPozDelta = kameraHareketHitPozFark-fark;
								// A drag of more than 0.1 units sets guiScrD.ButonKlit. Smaller
								// moves leave no inertia.
								if(Vector3.Distance(hit.point,kameraHareketHitPozBas) > 0.1f){
									guiScrD.ButonKlit = true;
								}else{ kameraHareketHitPozDelta = Vector3.zero; }
							}
						}
					}
					otoKamPoz = Vector3.zero;
					otoKamBoy = 0;
					haritaYerGoster = Vector3.zero;
					haritaYerGosterBasSay = 0;
				}else{ //dokunus bitince
					// Pointer released: gesture state is reset and inertia takes over.
					guiScrD.ButonKlit = false;
					ikiParmakIslem = false;
					donderOranBas = 0;
					if(haritaAcDurum){
						transform.rotation= Quaternion.Lerp(transform.rotation,Quaternion.Euler( 90,0,0 ),Time.deltaTime*20);
					}else{
						transform.rotation = Quaternion.Euler(transform.eulerAngles.x,transform.eulerAngles.y+donderDelta,transform.eulerAngles.z);
					}
					// Dividing by 1.5 each frame fades the spin quickly, for example 9, then 6,
					// then 4 degrees.
					donderDelta /= 1.5f; //kamera hizli durmasin
					//
					if(!(Camera.main.transform.localPosition.z < kameraZGeri1 + 0.5f && Camera.main.transform.localPosition.z > kameraZGeri2 - 0.5f)){
						yaklasDelta = 0;
					}else{
						Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,Camera.main.transform.localPosition.y,Camera.main.transform.localPosition.z+yaklasDelta);
						yaklasDelta /= 1.5f; //kamera hizli durmasin
					}
					//open close kapama degerlerini override eder
					if(Camera.main.transform.localPosition.z > kameraZGeri1){
						Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.localPosition,new Vector3(Camera.main.transform.localPosition.x,Camera.main.transform.localPosition.y,kameraZGeri1),Time.deltaTime*5);
					}
					if(Camera.main.transform.localPosition.z < kameraZGeri2){
						Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.localPosition,new Vector3(Camera.main.transform.localPosition.x,Camera.main.transform.localPosition.y,kameraZGeri2),Time.deltaTime*5);
					}
					// The otoKamBoy zoom target is applied only when no zoom inertia remains; any
					// inertia cancels it. It is cleared once within 0.001.
					if(otoKamBoy != 0){
						if(yaklasDelta == 0){
							Vector3 kamPoz = Camera.main.transform.localPosition;
							kamPoz.z = Mathf.Lerp(Camera.main.transform.localPosition.z,otoKamBoy,Time.deltaTime*3);
							Camera.main.transform.localPosition = kamPoz;
							if(Mathf.Abs(otoKamBoy - Camera.main.transform.localPosition.z) < 0.001f){
								otoKamBoy = 0;
							}
						}else{ otoKamBoy = 0; }
					}
					// Destroying the clone on release makes the next drag copy the current camera
					// pose.
					if(kameraKlon != null){ Destroy(kameraKlon); }
					//
					if(!(transform.position.x < layAlan.x + (1*layZBelir) && transform.position.x > layAlan2.x - (1*layZBelir) && transform.position.z < layAlan.y + (1*layZBelir) && transform.position.z > layAlan2.y - (1*layZBelir))){
						kameraHareketHitPozDelta = Vector3.zero;
					}else{
						//devam etsin islemleri
						if(kameraHareketHitPozDelta != Vector3.zero){
							transform.position -= new Vector3(kameraHareketHitPozDelta.x,0,kameraHareketHitPozDelta.z);
							kameraHareketHitPozDelta /= 1.5f;
							if(Vector3.Distance(kameraHareketHitPozDelta,Vector3.zero) < 0.00001f){
								kameraHareketHitPozDelta = Vector3.zero;
							}
						}
						// otoKamPoz takes precedence over haritaYerGoster, and both wait until pan
						// inertia has ended.
						if(otoKamPoz != Vector3.zero){
							if(kameraHareketHitPozDelta == Vector3.zero){
								transform.position = Vector3.Lerp(transform.position,otoKamPoz,Time.deltaTime*10);
								if(Vector3.Distance(transform.position,otoKamPoz) < 0.001f){
									otoKamPoz = Vector3.zero;
								}
							}
						}else if(haritaYerGoster != Vector3.zero){
							if(kameraHareketHitPozDelta == Vector3.zero){
								// After a 0.5 second delay, the rig glides at rate 1 and the
								// target clears within 0.1.
								if(haritaYerGosterBasSay > 0.5f){
									transform.position = Vector3.Lerp(transform.position,haritaYerGoster,Time.deltaTime*1);
								}else{
									haritaYerGosterBasSay+=Time.deltaTime;
								}
								if(Vector3.Distance(transform.position,haritaYerGoster) < 0.1f){
									haritaYerGoster = Vector3.zero;
									haritaYerGosterBasSay = 0;
								}
							}
						}
					}
					// Clearing the drag anchors makes the next press capture new ones.
					kameraHareketHitPozBas = Vector3.zero;
					kameraHareketPozOnce = Vector3.zero;
					// Soft pull back into the inner rectangle at rate 5.
					if(transform.position.x > layAlan.x){
						transform.position = Vector3.Lerp(transform.position,new Vector3(layAlan.x,transform.position.y,transform.position.z),Time.deltaTime*5);
					}else if(transform.position.x < layAlan2.x){
						transform.position = Vector3.Lerp(transform.position,new Vector3(layAlan2.x,transform.position.y,transform.position.z),Time.deltaTime*5);
					}
					if(transform.position.z > layAlan.y){
						transform.position = Vector3.Lerp(transform.position,new Vector3(transform.position.x,transform.position.y,layAlan.y),Time.deltaTime*5);	
					}else if(transform.position.z < layAlan2.y){
						transform.position = Vector3.Lerp(transform.position,new Vector3(transform.position.x,transform.position.y,layAlan2.y),Time.deltaTime*5);	
					}
					//
					if(guiScrD.panelIslem == string.Empty && guiScrD.kameraDonHile == true){
						transform.rotation = Quaternion.Euler(0,transform.rotation.eulerAngles.y,0);
						transform.rotation *= Quaternion.Euler(0,Time.deltaTime/2,0);
						transform.rotation = Quaternion.Euler(50,transform.rotation.eulerAngles.y,0);
					}
				}
				// Hard limits run every frame in state "sirket", whether or not the pointer is
				// held. With the map closed, z stays in -4.5..-1.0, x in 28..37 and z position in
				// 36..44.
				if(Camera.main.transform.localPosition.z > kameraZGeri1+0.5f){
					Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,Camera.main.transform.localPosition.y,kameraZGeri1+0.5f);
				}
				if(Camera.main.transform.localPosition.z < kameraZGeri2-0.5f){
					Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,Camera.main.transform.localPosition.y,kameraZGeri2-0.5f);
				}
				if(transform.position.x > layAlan.x + (1*layZBelir)){
					transform.position = new Vector3(layAlan.x + (1*layZBelir),transform.position.y,transform.position.z);	
				}else if(transform.position.x < layAlan2.x - (1*layZBelir)){
					transform.position = new Vector3(layAlan2.x - (1*layZBelir),transform.position.y,transform.position.z);	
				}
				if(transform.position.z > layAlan.y + (1*layZBelir)){
					transform.position = new Vector3(transform.position.x,transform.position.y,layAlan.y + (1*layZBelir));	
				}else if(transform.position.z < layAlan2.y - (1*layZBelir)){
					transform.position = new Vector3(transform.position.x,transform.position.y,layAlan2.y - (1*layZBelir));	
				}
			}else if(kameraDurum == string.Empty || kameraDurum == "basla"){
				// First frame: the camera starts far out (-70) looking straight down, with the map
				// open and the intro UI started.
				if(kameraDurum == string.Empty){
					Camera.main.transform.localPosition = new Vector3(0,0,-70f);
					transform.position = new Vector3(32f,0,40.3f);
					transform.rotation= Quaternion.Euler( 90,90,0 );
					haritaAcIslem(true);
					GameObject.Find("HaritaGen/haritaObjeler").transform.position = new Vector3(50f,0.015f,50f);
					//
					kameraDurum = "basla";
					baslangicBulutlar.SetActive(true);
					guiScrD.baslaIslemler(true);
				}
				// The fly-in waits until the streaming pass has finished.
				if(bolgeAtlaTamamla == true){
					transform.rotation= Quaternion.Lerp(transform.rotation,Quaternion.Euler( 50,-20,0 ),Time.deltaTime);
					Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.localPosition,new Vector3(0,0,-3),Time.deltaTime);
					//
					if(Camera.main.transform.localPosition.z > -10){ //haritayi -10 icin degistirme
						haritaAcIslem(false);
						GameObject.Find("HaritaGen/haritaObjeler").transform.position = new Vector3(50f,0.15f,50f);
					}
					// The lerp toward -3 never lands exactly on it, so the switch to "sirket" uses
					// -3.12.
					if(Camera.main.transform.localPosition.z > -3.12f){
						kameraDurum = "sirket";
						Destroy(baslangicBulutlar);
						guiScrD.iconEkranAnaOnay = true;
						guiScrD.seviyeOdulAlinanDenet();
						//sofor acilis konusma
						if(PlayerPrefs.GetInt("ogretici") == 0){
							GameObject sofor = GameObject.Find("Merkez_Objeler/Karakterler/sofor");
							sofor.GetComponent<karakterScr>().enabled = false;
							sofor.GetComponent<Animation>().Play("dur1");
							sofor.transform.localEulerAngles = new Vector3(270,180,0);
							sofor.transform.localPosition = new Vector3(0.885f,-0.195f,0.003f);
							kamDurumKlit = true;
							guiScrD.ogreticiOnay = true;
							guiScrD.objeGosterKarakterIslem(true,"sofor");
						}
					}
				}
			}
		}
		//kamer yakin gozukmesi
		float oran = 4.1f;
		// The far clip plane grows with zoom distance: z -4 at rig height 0 gives 7.2, and a rig
		// height of 2 adds 4.1.
		float baslangicYukseklik = (transform.position.y/2f);
		float minHaritaUzaklasma = oran * baslangicYukseklik;
		Camera.main.farClipPlane = Mathf.Abs(Camera.main.transform.localPosition.z * 1.8f) + (minHaritaUzaklasma);
	}
	/// <summary>
	/// Fades kopruic_yol, kopru2ic_yol or dag4 when a ray from 0.4 above the camera, cast 20 units
	/// along its forward, hits them and the vehicle is more than 0.2 below the hit point.
	/// </summary>
	private void altindanGec(){
		RaycastHit hit;
		// If the ray hits nothing, altindanGecOnay keeps last frame's value.
		if (Physics.Raycast(Camera.main.transform.position+new Vector3(0,0.4f,0), Camera.main.transform.TransformDirection(0,0,1), out hit, 20)){
			if(hit.transform.name == "kopruic_yol" || hit.transform.name == "kopru2ic_yol" || hit.transform.name == "dag4"){
				if(tasitObj.position.y < hit.point.y - 0.2f){
					// Only one object is tracked at a time. While one is held, other objects hit
					// by the ray are not taken over, though they still set altindanGecOnay.
					if(altindanGecObj == null){
						altindanGecObj = hit.transform.gameObject;
						altindanGecObj.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1f);
					}
					altindanGecOnay=true;
				}else{
					altindanGecOnay=false;
				}
			}else{
				altindanGecOnay=false;
			}
		}
		if(altindanGecObj != null){
			if(altindanGecOnay){
				altindanGecObj.GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
				altindanGecObj.GetComponent<Renderer>().material.color = Color.Lerp(altindanGecObj.GetComponent<Renderer>().material.color, new Color(1, 1, 1, 0.3f), Time.deltaTime);
			}else{
				altindanGecObj.GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
				altindanGecObj.GetComponent<Renderer>().material.color = Color.Lerp(altindanGecObj.GetComponent<Renderer>().material.color, new Color(1, 1, 1, 1f), Time.deltaTime);
				// Once alpha passes 0.93, the material snaps back to opaque with Mobile/Diffuse
				// and the object is released.
				if(altindanGecObj.GetComponent<Renderer>().material.color.a > 0.93f){
					altindanGecObj.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1f);
					altindanGecObj.GetComponent<Renderer>().material.shader = Shader.Find("Mobile/Diffuse");
					altindanGecObj = null;
				}
			}
		}
	}
	/// <summary>
	/// Coroutine that streams the scene. It activates HaritaGen children near bolgePoz, deactivates
	/// the rest, spawns cars on newly shown roads, and spreads the work over frames.
	/// </summary>
	IEnumerator bolgeAtlaIslem() {
		Vector3 bakPoz;
		// The focus is a fixed point without a vehicle, and 3 units ahead of the vehicle body
		// otherwise.
		if(tasitObj == null){
			bakPoz = new Vector3(31,0,40);
		}else{
			bakPoz = transform.position+tasitScrD.anaBody.TransformDirection(0,0,3f);
			// Moving the marker off the no-vehicle point means that when tasitObj becomes null
			// again, the inequality below holds and a pass runs.
			if(bolgePoz == new Vector3(31,0,40)){
				bolgePoz = new Vector3(30,0,40);
			}
		}
		int nesneSay = 0;
		if(Vector3.Distance(bolgePoz,new Vector3(bakPoz.x,0,bakPoz.z)) > 5 || tasitObj == null && bolgePoz != new Vector3(31,0,40)){
			bolgeAtlaTamamla = false;
			bolgePoz = new Vector3(bakPoz.x,0,bakPoz.z);
			//
			efektGenel.position = new Vector3(bolgePoz.x,4,bolgePoz.z);
			//
			float mesafeEk = 0; //kucuk
			// Without a vehicle, or with an aircraft, every radius grows by 3.
			if(tasitObj == null || tasitObj != null && (tasitScrD.tasitTurSec == tasitScr.tasitTur.ucak)){ //tasit yokken diger bolgeler gitmesin
				mesafeEk = 3; //cok kucuk
			}
			
			//kaldir
			foreach(Transform baslar in GameObject.Find("HaritaGen").transform){
				// Merkez_Objeler and Daglar are never toggled. TicaretGirisler is toggled only
				// when guiScrD.ticaretOyunu is set, and then only for children tagged
				// guiScrD.tasitGosterAd.
				if(baslar.name != "Merkez_Objeler" && baslar.name != "Daglar"){ //merkez objeler firmalar don durabilir diye daglarda kesin acik kalmali
					if(baslar.name != "TicaretGirisler" || guiScrD.ticaretOyunu == true){//ticaret oyuna eklendi
						foreach(Transform nesne in baslar){
							if(nesne.parent.name != "TicaretGirisler" || nesne.tag == guiScrD.tasitGosterAd){//ticaret oyuna eklendi
								// The base radius is 6, yolGenel uses 7, kopruGenel 13, and
								// children of DaglarCiz 10.
								float mesafe = 6; //normal
								if(nesne.name == "yolGenel"){
									mesafe = 7; //cok genis
								}else if(nesne.name == "kopruGenel"){
									mesafe = 13; //bazi yerlerde yeter
								}
								if(nesne.parent.name == "DaglarCiz"){
									mesafe = 10; //klit
								}
								if(Vector3.Distance(nesne.position, bolgePoz) < (mesafe+mesafeEk)){
									if(nesne.name == "yolGenel" || nesne.name == "kopruGenel"){
										// Cars spawn only on roads that are inactive before this
										// pass. Ordinary roads get one with chance 2/3, roads
										// tagged toprakyolGen with 1/10, and bridges always.
										if(nesne.gameObject.activeSelf == false && otomobilSay < 20){
											bool onay = !(Random.Range(0,3) == 0);
											if(nesne.tag == "toprakyolGen"){
												onay = (Random.Range(0,10) == 1);
											}
											if(nesne.name == "kopruGenel"){
												onay = true; //tum kopruler sec
											}
											if(onay){
												GameObject otomobilObj = Instantiate(Resources.Load("Otomobiller/otomobil"+Random.Range(1,5))) as GameObject;
												otomobilObj.GetComponent<otomobilScr>().yolGenel = nesne;
												otomobilSay++;
											}
										}
									}
									nesne.gameObject.SetActive(true);
									// Each activation outside Yollar waits one frame.
									if(nesne.parent.name != "Yollar"){//kod yassilasin yol anlik degisimleri kalkaracak boylece
										yield return 0;
									}
								}else{
									nesne.gameObject.SetActive(false);
									bolgeAtlamaIslemAralik++;
									// Deactivations yield once every 101.
									if(bolgeAtlamaIslemAralik > 100){
										bolgeAtlamaIslemAralik = 0;
										yield return 0;
									}
								}
								nesneSay++;
								// For example, 2250 objects processed give 0.5.
								bolgeAtlamaOran = nesneSay/4500f;
							}
						}
					}
				}
			}
			//
			bolgeAtlaTamamla = true;
			// During a pass efektGenel sits above the new focus; afterwards it returns above the
			// rig.
			efektGenel.position = new Vector3(transform.position.x,4,transform.position.z);
		}
	}
	/// <summary>
	/// Does nothing when already in the requested state. Otherwise it moves the map ground and sea
	/// layers, toggles the _Harita shader value and efektGenel, and in state "sirket" saves or
	/// restores the view and stops or resumes the vehicle.
	/// </summary>
	public void haritaAcIslem(bool ac){
		if(haritaAcDurum != ac){
			if(ac == true){ //harita acik
				GameObject.Find("HaritaGen/haritaObjeler").GetComponent<Renderer>().enabled = true;
				GameObject.Find("HaritaGen/haritaZemin").transform.position = new Vector3(50f,-0.05f,50f);
				GameObject.Find("HaritaGen/haritaDeniz").transform.position = new Vector3(50f,0.1f,50f);
				GameObject.Find("Efektler/bolgeHarita").GetComponent<Renderer>().material.SetFloat("_Harita",1);
				efektGenel.gameObject.SetActive(false);
			}else{ //harita kapali
				GameObject.Find("HaritaGen/haritaObjeler").GetComponent<Renderer>().enabled = false;
				GameObject.Find("HaritaGen/haritaZemin").transform.position = new Vector3(50f,0f,50f);
				GameObject.Find("HaritaGen/haritaDeniz").transform.position = new Vector3(50f,0.01f,50f);
				GameObject.Find("Efektler/bolgeHarita").GetComponent<Renderer>().material.SetFloat("_Harita",0);
				efektGenel.gameObject.SetActive(true);
			}
			haritaAcDurum = ac;
			if(kameraDurum == "sirket"){
				if(ac == true){
					haritaRenderOnceRot = new Vector2(transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z);
					haritaRenderOncePoz = new Vector2(transform.position.x,transform.position.z);
					if(tasitObj != null){
						tasitObj.gameObject.GetComponent<tasitScr>().hareketDurum = "dur";
					}
				}else{
					transform.rotation = Quaternion.Euler(50,haritaRenderOnceRot.x,haritaRenderOnceRot.y);
					transform.position = new Vector3(haritaRenderOncePoz.x,transform.position.y,haritaRenderOncePoz.y);
					if(tasitObj != null){
						tasitObj.gameObject.GetComponent<tasitScr>().hareketDurum = "oyunda";
					}
					// Closing the map in "sirket" always resets the zoom to -6.
					Camera.main.transform.localPosition = new Vector3(0,0,-6);
				}
			}
		}
	}
	//oyunda tasit yonu secimi icin ray hesaplama ve bolge sinir kontrol ekleme
	public Vector2 rayHesapla(Vector2 bak){ //bak bakilan noktanin xz kartezyen koordinatlari alinacak
		Vector2 sonucPoz = Vector2.zero;
		//
		GameObject.Find("rayHesaplayici/rayAna").transform.rotation = Quaternion.LookRotation(new Vector3(bak.x,0,bak.y) - new Vector3(transform.position.x,0,transform.position.z))*Quaternion.Euler(0,-transform.eulerAngles.y ,0);
		RaycastHit hit;
		int layerMask = 1 << 16;//haritayı hesaplama
		if (Physics.Raycast(new Vector3(0,-20,0),GameObject.Find("rayHesaplayici/rayAna").transform.TransformDirection(0,0,0.01f), out hit, 10,layerMask)){
			sonucPoz = new Vector2(hit.point.x,-hit.point.z);
		}
		//
		return sonucPoz;
	}
	/// <summary>
	/// Every 0.3 seconds, reads the current bolge texture and checks the vehicle's pixel.
	/// </summary>
	private void bolgeSinirKontrol(){
		if(bolgeSinirSay > 0.3f){
			Texture2D bilgiHarita = Resources.Load("BolgeHarita/bolge"+guiScrD.bolgeAlinan, typeof(Texture2D)) as Texture2D;
			Color[] renk = bilgiHarita.GetPixels(); //128x128
			// World x and z map to pixels by 1.28 plus 1: position (50, y, 25) gives X 65 and Y
			// 33, so index 33*128+65 = 4289. Edge pixels and anything beyond them count as
			// outside.
			int X = (int)(tasitObj.position.x*1.28f)+1;
			int Y = (int)(tasitObj.position.z*1.28f)+1;
			bool geriGonder = false;
			if(X > 0 && X < 128 && Y > 0 && Y < 128){
				// A pixel with zero red and zero blue records the position as the last good one;
				// full red or full blue sends the vehicle back; any other value only shows the
				// border warning.
				if(renk[Y*128+X].b == 0 && renk[Y*128+X].r == 0){
					bolgeSinirSonPoz = tasitObj.position;
					guiScrD.sinirEkranOnay = false;
				}else if(renk[Y*128+X].b == 1 || renk[Y*128+X].r == 1){
					geriGonder = true;
				}else{
					guiScrD.sinirEkranOnay = true;
				}
			}else{
				geriGonder = true;
			}
			if(geriGonder){
				Vector3 donusPoz = bolgeSinirSonPoz;
				if(bolgeSinirSonPoz == Vector3.zero){
					donusPoz = guiScrD.iconTasitParkPoz;
				}
				// Parks the vehicle at the last good position, turned 180 degrees, and opens the
				// "sinirceza" panel.
				tasitScrD.parkIslem(donusPoz,tasitScrD.anaBody.eulerAngles + new Vector3(0,180,0));
				//
				guiScrD.panelEkranOnay = true;
				guiScrD.miniPanelIslem = "sinirceza";
				// The charge of 5 is taken only when more than 5 is held.
				if(guiScrD.para > 5){
					StartCoroutine(guiScrD.paraIslem(-5,Vector2.zero));
				}
			}
			bolgeSinirSay = 0;
		}else{
			bolgeSinirSay += Time.deltaTime;
		}
	}
	/// <summary>
	/// Cubic Bezier in Bernstein form. t=0 returns p0, t=1 returns p3, and t=0.5 returns 0.125*p0 +
	/// 0.375*p1 + 0.375*p2 + 0.125*p3.
	/// </summary>
	public Vector2 bezier(float t,Vector2 p0,Vector2 p1, Vector2 p2, Vector2 p3){ //http://en.wikipedia.org/wiki/B%C3%A9zier_curve#Cubic_B.C3.A9zier_curves
		float u = 1 - t;
		float tt = t*t;
		float uu = u*u;
		float uuu = uu * u;
		float ttt = tt * t;
		//
		Vector2 p = uuu * p0;
		p += 3 * uu * t * p1;
		p += 3 * u * tt * p2;
		p += ttt * p3;
		return p;
	}
	//sinir
	public static float denizKontrol(Vector3 p){
		// The _HaritaM pixels are loaded once and stay cached for the whole run.
		if(haritaRenk == null){
			haritaRenk = (GameObject.Find("HaritaGen/haritaDeniz").GetComponent<MeshRenderer>().material.GetTexture("_HaritaM") as Texture2D).GetPixels();
		}
		// World 0..100 maps to pixels 0..1023, 1024 wide: position (25.3, 40.1) gives X 259 and Y
		// 410, so index 420099. Points outside return 1.
		if(p.x >= 0 && p.x < 100 && p.z >= 0 && p.z < 100){
			int X = (int)(p.x*10.24f);
			int Y = (int)(p.z*10.24f);
			Color renk = haritaRenk[Y*1024+X];
			return renk.b; // 0 deniz, 0.5 deniz degilse, 1 engel
		}
		return 1;
	}
	//park yeri
	public void merkezParkYerIste(GameObject otom){
		// Picks the highest free slot not above a random index, or the lowest free slot if none is
		// that low. With rastBolge 3: free slots 1 and 4 give 1, while free slots 4 and 5 give 4.
		int yer = -1; //bos biri
		int rastBolge = Random.Range(0,6);
		for(int i=0;i<6;i++){
			if(merkezParkDolu[i] == null){ //bos
				if(yer == -1 ){
					yer = i;
				}
				if(i <= rastBolge){
					yer = i;
				}
			}
		}
		//
		if(yer != -1){
			// The car receives the dictionaries' own array instances, not copies.
			merkezParkDolu[yer] = otom;
			merkezParkSon[yer][2] = otom.transform.position+otom.transform.TransformDirection(0,0,0.25f);
			otom.GetComponent<otomobilScr>().ozelRota1 = merkezParkBas[yer];
			otom.GetComponent<otomobilScr>().ozelRota2 = merkezParkSon[yer];
		}
	}
	/// <summary>
	/// Frees every slot that holds this car.
	/// </summary>
	public void merkezParkYerCik(GameObject otom){
		for(int i=0;i<6;i++){
			if(merkezParkDolu[i] != null && merkezParkDolu[i].Equals(otom)){
				merkezParkDolu[i] = null;
			}
		}
	}
	//ses
	public void muzikSesIslem(int oran){
		// Only 1 or 0 are meaningful: 1 gives 0 dB and 0 gives -80 dB.
		sesMixer.SetFloat("muzik",(1-oran)*-80);
	}
	public void efektSesIslem(int oran){
		sesMixer.SetFloat("efekt",(1-oran)*-80);
	}
	/// <summary>
	/// Checks every second. When the music has stopped, it waits 3 more seconds, then loads m1, m2
	/// or m3 at random and re-enables the source so the new clip starts.
	/// </summary>
	IEnumerator muzikDongu(){
		while(true){ 
			yield return new WaitForSeconds(1f);
			if(muzikSes.isPlaying == false){
				yield return new WaitForSeconds(3f);
				muzikSes.enabled = false;
				muzikSes.clip = Resources.Load("m"+Random.Range(1,4), typeof(AudioClip)) as AudioClip;
				muzikSes.enabled = true;
			}
		}
	}
	/// <summary>
	/// Turning enabled off and on again restarts a source that plays when enabled.
	/// </summary>
	public void tikSesIslem(){
		tikSes.enabled = false;
		tikSes.enabled = true;
	}
	/// <summary>
	/// Restarts the open or the close sound.
	/// </summary>
	public void panelSesIslem(bool acil){
		if(acil == true){
			pacilSes.enabled = false;
			pacilSes.enabled = true;
		}else{
			pkapanSes.enabled = false;
			pkapanSes.enabled = true;
		}
	}
	/// <summary>
	/// Stopping the music also lets muzikDongu load a new track about 3 to 4 seconds later.
	/// </summary>
	public void seviyeatladiSesIslem(){
		seviyeatladiSes.enabled = false;
		seviyeatladiSes.enabled = true;
		muzikSes.Stop();
	}
	/// <summary>
	/// Maps known names to clips k2 to k7; any other name uses k1.
	/// </summary>
	public void karakterSesIslem(string ad){
		karakterSes.enabled = false;
		int karakterIndex = 1;
		if(ad == "pilot"){
			karakterIndex = 2;
		}else if(ad == "tasiyici"){
			karakterIndex = 3;
		}else if(ad == "muhasebeci"){
			karakterIndex = 4;
		}else if(ad == "sismanusta"){
			karakterIndex = 5;
		}else if(ad == "depocu"){
			karakterIndex = 6;
		}else if(ad == "kaptan"){
			karakterIndex = 7;
		}
		karakterSes.clip = Resources.Load("k"+karakterIndex, typeof(AudioClip)) as AudioClip;
		karakterSes.enabled = true;
	}
	/// <summary>
	/// Toggles only on a change, so repeated calls do not restart the siren.
	/// </summary>
	public void polissirenSesIslem(bool onay){
		if(polissirenSes.enabled != onay){
			polissirenSes.enabled = false;
			polissirenSes.enabled = onay;
		}
	}
	public void ucakfrenSesIslem(bool onay){
		if(ucakfrenSes.enabled != onay){
			ucakfrenSes.enabled = false;
			ucakfrenSes.enabled = onay;
		}
	}
}
