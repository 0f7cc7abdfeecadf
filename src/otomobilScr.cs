using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Drives one ambient car along a road segment between two junctions, yields to vehicles ahead,
/// honks now and then, and can run a two-leg parking route near a fixed spot.
/// </summary>
public class otomobilScr : MonoBehaviour {
	
	private genScr genScrD;
	/// <summary>
	/// Index 0 is the junction the car drives toward when heading back, index 1 the one it drives
	/// toward when heading forward; index 1 must be set before movement starts.
	/// </summary>
	public Transform[] kavsaklar = new Transform[2];
	public Transform yolGenel;
	
	private AudioSource[] sesler;
	
	public bool onserbest = true;
	public bool geciciOnserbest;
	private bool ondekiBekleniyor;
	/// <summary>
	/// Set in Start, as the engine allows no Random in a field initializer, so each car gets its
	/// own random first honk delay of 10 to 49 seconds (integer Range excludes the upper bound).
	/// </summary>
	private float kornaArada;
	
	public float onserbestBekle;
	
	private int updateAdimSay1;
	/// <summary>
	/// Starts at 2 so the first height probe at 5 comes a few frames before the first waypoint
	/// update at 10.
	/// </summary>
	private int updateAdimSay2 = 2;
	private int updateAdimSay4;
	
	
	// --------
	
	
	private bool ilkeGeldi;
	
	private Quaternion yukseklikrot = Quaternion.identity;
	
	private Vector3 kpoz = Vector3.zero;
	private float yukseklik;
	
	public bool ozelRotaYapiliyor;
	public Vector3[] ozelRota1;
	public Vector3[] ozelRota2;
	private float ozelRotaBekle;
	public int ozelRotaSay;
	
	
	// --------
	
	
	void Start () {
		
		// Bu otomobili kendi objesi icine al
		if(GameObject.Find("OtomobilGenel")==null) {
			transform.parent = new GameObject("OtomobilGenel").transform;
			} else {
			transform.parent = GameObject.Find("OtomobilGenel").transform;
			}
		
		// Gen Script
		genScrD = GameObject.Find("kameraMerkez").GetComponent<genScr>();
		kornaArada = Random.Range(10,50);
		
		// Kavsaklari diz
		kavsaklarDiz();
		
		// Otomobil icin bir kavsak bu gelince komsu varmis gibi yoketler
		if(kavsaklar[1]==null) {
			// A road with fewer than two junction children cannot be driven, so the car removes
			// itself and decrements the shared car count.
			yokol();
			return;
			}
		
		// Normal rota yapacaksa
		if(ozelRotaYapiliyor==false) {
			// Baslangic Pozisyonu Kuzey
			transform.position = kavsaklar[0].position+kavsaklar[0].TransformDirection(0.07f,0.02f,0.15f);
			transform.LookAt(kavsaklar[1].position+kavsaklar[1].TransformDirection(-0.07f,0.02f,0.15f));
			// Places the car at a random point along the lane, e.g. a factor of 0.5 on a 1.2 unit
			// lane puts it 0.6 units from the start.
			transform.position = transform.position + transform.TransformDirection(0,0,Vector3.Distance(transform.position,kavsaklar[1].position+kavsaklar[1].TransformDirection(-0.07f,0.02f,0.15f))*Random.Range(0.0f,1.0f));
			
			// Otomobille ilk Kuzey yonunde geliyor
			ilkeGeldi = true;
			}
		// Until the first waypoint update the car holds its place.
		kpoz = transform.position;
		
		// Model ve Ses Baslangic Ayarlari
		ArrayList alar = new ArrayList();
		alar.Add("beyazsiyah");
		alar.Add("grisari");
		alar.Add("kahvekirmizi");
		alar.Add("kahvemavi");
		alar.Add("kahveyesil");
		alar.Add("kirmizi");
		alar.Add("kyesil2");
		alar.Add("mavi");
		alar.Add("sari");
		alar.Add("siyah");
		alar.Add("yesil");
		
		// Integer Random.Range(0,11) picks indices 0..10, covering all eleven names above; adding
		// a name means raising the bound.
		GetComponent<Renderer>().material = Resources.Load("Tasitlar/Materials/"+alar[Random.Range(0,11)],typeof(Material)) as Material;
		
		// Sesler
		sesler = GetComponents<AudioSource>();
		// Index 0 is the engine loop, index 1 the horn; the prefab must carry at least two
		// AudioSources.
		sesler[0].pitch = Random.Range(0.4f,1.1f);
		sesler[1].pitch = Random.Range(0.6f,1.3f);
		
		}
	
	void Update () {
		
		// The forward probe runs about every 11 frames, and the car is assumed clear until the
		// probe says otherwise.
		if(updateAdimSay1>10) {
			
			onserbest=true;
			
			// Onu kontrol et
			RaycastHit hit;
			// Layers 11, 12 and 13; layer 11 is treated as another car, any other hit as a fixed
			// blocker.
			int katmanMaski = (1<<11 | 1<<12 | 1<<13);
			if(geciciOnserbest==false && Physics.Raycast(transform.position+transform.TransformDirection(0.00f,0.01f,-0.08f),transform.TransformDirection(0,0,1),out hit,0.25f,katmanMaski)) {
				
				GameObject hitObj = hit.transform.gameObject;
				
				if(hitObj.layer==11) {
					// If the car ahead is itself pushing through, this one stops and honks;
					// otherwise it stops, waits up to 2 s, then pushes through for 5 s so two
					// stopped cars cannot block each other forever. One wait runs at a time.
					if(hitObj.GetComponent<otomobilScr>().geciciOnserbest) {
						ondoluyap();
						if(!sesler[1].enabled) sesler[1].enabled = true;
						} else {
						onserbest = false;
						if(!ondekiBekleniyor) StartCoroutine(ondekideDurduysaGit());
						}
					} else {
					ondoluyap();
					if(!sesler[1].enabled) sesler[1].enabled = true;
					}
				}
			
			updateAdimSay1 = 0;
			}
		updateAdimSay1++;
		
		
		// Hareket Et Veya Onleme Kontrolu Yap
		if(onserbestBekle<=0) {
			
			if(onserbest==true || geciciOnserbest==true) {
				tasitHareket();
				
				// Korna Caldirma Et
				if(kornaArada<0) {
					// Honk plays while the timer is between 0 and -3, giving about a 3 second honk
					// before a new delay is drawn.
					if(kornaArada<-3) kornaArada = Random.Range(10,50);
					if(!sesler[1].enabled) sesler[1].enabled = true;
					} else {
					if(sesler[1].enabled) sesler[1].enabled = false;
					}
				kornaArada -= Time.deltaTime;
				}
			
			} else {
			onserbestBekle = onserbestBekle - Time.deltaTime;
			}
		
		
		// Tasit haritadan kucuk ise ve geri doner ise yoketme et
		if(genScrD.tasitObj!=null && Vector3.Distance(genScrD.tasitObj.position,transform.position)>10) {
			// Cars more than 10 units from the tracked vehicle are culled.
			yokol();
			}
		
		}
	
	
	// -------- Otomobil Hareket Et
	
	
	void tasitHareket() {
		
		// Rota yapmiyorsa normal hareket
		if(ozelRota1.Length==0 && ozelRota2.Length==0) {
			
			// Dusuk ihtimalle Yukseklik Ayarlari			
			if(updateAdimSay2==5) {
				
				yukseklik = 0;
				yukseklikrot = Quaternion.identity;
				
				// Altini Gec
				RaycastHit hit;
				int katmanMaski = (1<<9);
				// Casts down from 0.30 above the car against layer 9 to pick up ground height and
				// tilt; with no hit the car drops to height 0 and sits flat.
				if(Physics.Raycast(transform.position+transform.TransformDirection(0,0.30f,0),transform.TransformDirection(0,-1,0),out hit,2,katmanMaski)) {
					
					yukseklik = hit.point.y;
					yukseklikrot = Quaternion.FromToRotation(Vector3.up,hit.normal);
					
					}
				
				}
			
			// Dusuk ihtimalle Pozisyon Degisim Ayarlari
			if(updateAdimSay2==10) {
				
				kpoz = transform.position;
				
				if(ilkeGeldi==true) {
					
					// Kuzeyden Geldi
					Vector3 pozk = kavsaklar[1].position+kavsaklar[1].TransformDirection(-0.07f,0.02f,0.15f);
					// LookRotation with a zero vector would be invalid, so the turn is skipped
					// when the car already sits on the target.
					if(pozk-transform.position!=Vector3.zero) {
						kpoz = pozk;
						transform.rotation = Quaternion.Lerp(transform.rotation,yukseklikrot*Quaternion.Euler(0,Quaternion.LookRotation(kpoz-transform.position).eulerAngles.y,0),Time.deltaTime*14);
						}
					
					if(Vector3.Distance(transform.position,pozk)<0.04f) {
						ilkeGeldi = false;
						// Reaching the forward junction picks the next road; reaching the back
						// junction only flips direction.
						sonrakiniBul();
						}
					
					} else {
					
					// Gunezyden Geldi
					Vector3 pozg = kavsaklar[0].position+kavsaklar[0].TransformDirection(0.07f,0.02f,0.15f);
					if(pozg-transform.position!=Vector3.zero) {
						kpoz = pozg;
						transform.rotation = Quaternion.Lerp(transform.rotation,yukseklikrot*Quaternion.Euler(0,Quaternion.LookRotation(kpoz-transform.position).eulerAngles.y,0),Time.deltaTime*14);
						}
					
					if(Vector3.Distance(transform.position,pozg)<0.04f) {
						ilkeGeldi = true;
						}
					
					}
				
				updateAdimSay2 = 0;
				}
			updateAdimSay2++;
			
			
			// Pozisyonu Degistir
			transform.position = Vector3.MoveTowards(transform.position,kpoz,(Time.deltaTime)/4);
			transform.position = new Vector3(transform.position.x,yukseklik+0.02f,transform.position.z);
			
			
			// Eski Marketin Onundeki Ozel Rotaya Basla
			if(ozelRotaYapiliyor==false && Vector3.Distance(transform.position,new Vector3(31.472f,0,41.513f))<0.15f) {
				ozelRotaYapiliyor = true;
				genScrD.merkezParkYerIste(gameObject);
				}
			if(ozelRotaYapiliyor==true && Vector3.Distance(transform.position,new Vector3(31.472f,0,41.513f))>0.3f) {
				ozelRotaYapiliyor = false;
				}
			
			// Hareket Sesi
			if(!sesler[0].enabled) sesler[0].enabled = true;
			
			
			} else {
			
			// Eger Akilli Rota Yapiliyor ise
			
			
			if(ozelRotaBekle>0) {
				ozelRotaBekle = ozelRotaBekle - Time.deltaTime;
				
				// Hareket Sesi
				if(sesler[0].enabled) sesler[0].enabled = false;
				
				} else {
				
				// Akilli Ozel Rota
				
				if(updateAdimSay4==4) {
					
					if(ozelRota1.Length!=0) {
						
						// Makam odasina park etme rotasi
						
						// Rota Dogru Git
						transform.rotation = Quaternion.Lerp(transform.rotation,Quaternion.Euler(0,Quaternion.LookRotation(ozelRota1[ozelRotaSay]-transform.position).eulerAngles.y,0),Time.deltaTime*6);
						
						transform.position = Vector3.MoveTowards(transform.position,ozelRota1[ozelRotaSay],(Time.deltaTime)/1.33f);
						transform.position = new Vector3(transform.position.x,0.04f,transform.position.z);
						
						// Sonraki kareye yolla
						if(Vector3.Distance(transform.position,ozelRota1[ozelRotaSay])<0.06f) {
							
							if(ozelRotaSay==ozelRota1.Length-1) {
								// Hareket bitti
								ozelRotaSay = 0;
								// After parking, the car waits 40 to 69 seconds before the exit
								// route can run.
								ozelRotaBekle = Random.Range(40,70);
								ozelRota1 = new Vector3[0];
								} else {
								ozelRotaSay++;
								}
							
							}
						
						} else {
						
						// Makam odasindan yola cikma rotasi
						
						// Rota Dogru Git
						transform.rotation = Quaternion.Lerp(transform.rotation,Quaternion.Euler(0,Quaternion.LookRotation(ozelRota2[ozelRotaSay]-transform.position).eulerAngles.y,0),Time.deltaTime*6);
						
						transform.position = Vector3.MoveTowards(transform.position,ozelRota2[ozelRotaSay],(Time.deltaTime)/1.33f);
						transform.position = new Vector3(transform.position.x,0.04f,transform.position.z);
						
						// Sonraki kareye yolla
						if(Vector3.Distance(transform.position,ozelRota2[ozelRotaSay])<0.06f) {
							
							if(ozelRotaSay==ozelRota2.Length-1) {
								// Hareket bitti
								ozelRotaSay = 0;
								ozelRotaBekle = 0;
								ozelRota2 = new Vector3[0];
								// Karakter cikabilir
								genScrD.merkezParkYerCik(gameObject);
								} else {
								ozelRotaSay++;
								}
							
							}
						
						}
					
					// Hareket Sesi
					if(!sesler[0].enabled) sesler[0].enabled = true;
					
					updateAdimSay4 = 0;
					}
				updateAdimSay4++;
				
				}
			
			}
		
		}
	
	
	// -------- Sonraki Kossesini Bul
	
	
	void sonrakiniBul() {
		
		ArrayList alar = new ArrayList();
		Transform kavsakMerkezMi = null;
		// Lists every junction of every other road within 0.3 units of the junction just reached.
		Transform[] varYollar = GameObject.Find("HaritaGen/Yollar").GetComponentsInChildren<Transform>();
		
		// Merkezden mi geliyor
		foreach(Transform ad in varYollar) {
			if(ad.name=="asfaltkav" || ad.name=="asfalt2kav" || ad.name=="toprakyolkav" || ad.name=="toprakyolcikkav") {
				if(kavsaklar[1]!=ad && Vector3.Distance(kavsaklar[1].position,ad.position)<0.3f) {
					alar.Add(ad);
					// A junction that matches a central junction wins over a random pick.
					if(genScrD.merkezKavsaklar[0].Equals(ad) || genScrD.merkezKavsaklar[1].Equals(ad)) {
						kavsakMerkezMi = ad;
						}
					}
				}
			}
		
		// Kopruden mu geliyor
		Transform[] varKoprular = GameObject.Find("HaritaGen/Kopruler").GetComponentsInChildren<Transform>();
		
		foreach(Transform ad2 in varKoprular) {
			if(ad2.name=="koprugir" && kavsaklar[1]!=ad2 && Vector3.Distance(kavsaklar[1].position,ad2.position)<0.3f) {
				alar.Add(ad2);
				}
			}
		
		// Kavasak kalmadi ise geri don
		if(alar.Count==0) {
			
			// Kavsak kalmadi geri don
			Transform ara = kavsaklar[0];
			// A dead end swaps the junctions so the car turns back along the same road.
			kavsaklar[0] = kavsaklar[1];
			kavsaklar[1] = ara;
			
			} else {
			
			// Merkezden gelen kavsak var ise en uygunu ile basla
			Transform kavsakSecilen;
			if(kavsakMerkezMi==null) {
				kavsakSecilen = alar[Random.Range(0,alar.Count)] as Transform;
				} else {
				kavsakSecilen = kavsakMerkezMi;
				}
			
			// Derin Yol
			yolGenel = kavsakSecilen.parent;
			
			kavsaklar[0] = kavsakSecilen;
			kavsaklar[1] = null;
			kavsaklarDiz();
			
			}
		
		}
	
	
	// -------- Gerekli kavsaklari diz
	
	
	void kavsaklarDiz() {
		
		// Fills the junction pair from yolGenel's children in order, keeping an already set
		// kavsaklar[0] and taking the next different junction as kavsaklar[1].
		int say = 0;
		foreach(Transform ad in yolGenel) {
			if(ad.name=="asfaltkav" || ad.name=="asfalt2kav" || ad.name=="toprakyolkav" || ad.name=="toprakyolcikkav" || ad.name=="koprugir") {
				
				if(say==0) {
					
					if(kavsaklar[0]==null) {
						kavsaklar[say] = ad;
						} else if(kavsaklar[0]!=ad) {
						kavsaklar[1] = ad;
						}
					
					} else {
					
					if(kavsaklar[1]==null) {
					
					kavsaklar[say] = ad;
					
					}
					
					}
				say++;
				
				}
			}
		
		}
	
	
	// -------- Yok Ol
	
	
	void yokol() {
		// Keeps the shared car count matched with live cars; every removal must pass through here.
		// Destroy waits for the frame's end, so the car stops updating at once.
		genScrD.otomobilSay--;
		enabled = false;
		Destroy(gameObject);
		}
	
	
	// -------- Otomobil Durdur
	
	
	public void ondoluyap() {
		onserbest = false;
		
		// Repeat stops while already waiting do not extend the wait.
		if(onserbestBekle<=0) {
			onserbestBekle = Random.Range(1.0f,2.5f);
			}
		}
	
	
	IEnumerator ondekideDurduysaGit() {
		ondekiBekleniyor = true;
		yield return new WaitForSeconds(Random.Range(0.0f,2.0f));
		geciciOnserbest = true;
		yield return new WaitForSeconds(5);
		geciciOnserbest = false;
		ondekiBekleniyor = false;
		}
	
	}
