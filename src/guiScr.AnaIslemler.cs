/*
 * Keeps a single GUI controller object alive across scene loads and ties it to the player's saved
 * settings, a remote API and the per-frame UI. A static table maps each key to up to three fixed
 * ground positions. Start resets or seeds PlayerPrefs, then starts the screen loop and the
 * "harita1" load coroutines. Update polls camera height and input, runs object searches every 100
 * frames and acts on the one-shot test flags that ozelIzinIslem can set. The WWW coroutines each
 * guard against overlapping requests with a bool flag, parse the JSON reply and report through
 * mesajEkranAc.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;
using System.Collections.Generic;

public partial class guiScr : MonoBehaviour {

	/// <summary>
	/// Runs once, before the first use of guiScr, so the table is ready before any instance's
	/// Awake.
	/// </summary>
	static guiScr(){
		// Each key has three slots with y always 0; unused slots hold Vector3.zero, and entries
		// such as "petrol", "bor" and "inci" leave the first slot zero while filling later ones,
		// so zeros can sit between real positions.
		ticaretObjeler = new Dictionary<string, Vector3[]>(){
		{"pamuk",		new Vector3[]{new Vector3(11.512f,0,47.274f),	new Vector3(9.267f, 0,47.923f),	new Vector3(11.208f,0,48.302f)}},
		{"plastik",		new Vector3[]{new Vector3(19.282f,0,28.761f),new Vector3()						,new Vector3()}},
		{"demir",		new Vector3[]{new Vector3(25.384f,0,23.99f),	new Vector3(26.554f,0,22.189f)	,new Vector3()}},
		{"boya",		new Vector3[]{new Vector3(8.373f,0,24.036f),		new Vector3(6.775f,0,23.839f),		new Vector3(8.816f,0,25.861f)}},
		{"dogalgaz",	new Vector3[]{new Vector3(14.082f,0,12.348f),	new Vector3(16.117f,0,9.659f),	new Vector3()}},
		{"tahta",		new Vector3[]{new Vector3(15.891f,0,17.15f),	new Vector3()						,new Vector3()}},

		{"yun",			new Vector3[]{new Vector3(28.201f,0,54.712f),	new Vector3(26.581f,0,56.339f),	new Vector3()						}},
		{"odun",		new Vector3[]{new Vector3(15.040f,0,35.363f),	new Vector3(10.370f,0,36.270f),	new Vector3()						}},
		{"ipek",		new Vector3[]{new Vector3(6.181f, 0,69.098f),	new Vector3(3.741f, 0,69.292f),	new Vector3()						}},
		{"kaucuk",		new Vector3[]{new Vector3(18.992f,0,89.485f),	new Vector3(16.267f,0,92.002f),	new Vector3()						}},
		{"kum",			new Vector3[]{new Vector3(16.920f,0,68.300f),	new Vector3(18.050f,0,64.710f),	new Vector3()						}},

		{"pamukkumas",	new Vector3[]{new Vector3(41.632f,0,88.864f),	new Vector3(),                  new Vector3()                       }},
		{"yunkumas",	new Vector3[]{new Vector3(37.738f,0,76.045f),	new Vector3(),                  new Vector3()                       }},
		{"ipekkumas",	new Vector3[]{new Vector3(45.462f,0,67.112f),	new Vector3(),                  new Vector3()                       }},

		{"pamukiplik",	new Vector3[]{new Vector3(34.417f,0,67.536f),	new Vector3(),                  new Vector3()                       }},
		{"yuniplik",	new Vector3[]{new Vector3(32.219f,0,66.640f),	new Vector3(),                  new Vector3()                       }},
		{"ipekiplik",	new Vector3[]{new Vector3(30.175f,0,66.722f),	new Vector3(),                  new Vector3()                       }},

		{"sunger",		new Vector3[]{new Vector3(51.709f,0,83.386f),	new Vector3(53.638f,0,83.718f),	new Vector3()						}},
		{"derikumas",	new Vector3[]{new Vector3(58.230f,0,53.827f),	new Vector3(62.511f,0,56.020f),	new Vector3(60.235f,0,53.247f)		}},
		{"deri",		new Vector3[]{new Vector3(51.113f,0,47.748f),	new Vector3(49.453f,0,49.836f),	new Vector3()						}},
		{"kaztuyu",		new Vector3[]{new Vector3(47.402f,0,40.983f),	new Vector3(45.186f,0,41.856f),	new Vector3()						}},
		{"karton",		new Vector3[]{new Vector3(53.192f,0,35.473f),	new Vector3(53.422f,0,32.523f),	new Vector3(51.772f,0,33.781f)		}},
		{"kagit",		new Vector3[]{new Vector3(45.890f,0,34.740f),	new Vector3(45.750f,0,31.920f),	new Vector3(47.833f,0,33.773f)		}},
		{"yosun",		new Vector3[]{new Vector3(61.610f,0,40.540f),	new Vector3(63.967f,0,39.872f),	new Vector3()						}},

		{"petrol",		new Vector3[]{new Vector3(),					new Vector3(42.905f,0,27.692f),	new Vector3()						}},
		{"civi",		new Vector3[]{new Vector3(28.993f,0,10.689f),	new Vector3(26.908f,0,13.323f),	new Vector3()						}},
		{"kablo",		new Vector3[]{new Vector3(40.600f,0,05.660f),	new Vector3(40.495f,0,03.918f),	new Vector3()						}},
		{"cam",			new Vector3[]{new Vector3(35.748f,0,09.108f),	new Vector3(),                  new Vector3()						}},
		{"bakir",		new Vector3[]{new Vector3(40.643f,0,16.364f),	new Vector3(38.006f,0,21.189f),	new Vector3()						}},
		{"aluminyum",	new Vector3[]{new Vector3(44.393f,0,18.468f),	new Vector3(42.411f,0,22.900f),	new Vector3()						}},

		{"demirprofil",	new Vector3[]{new Vector3(50.833f,0,16.079f),	new Vector3(),                  new Vector3()						}},
		{"bakirprofil",	new Vector3[]{new Vector3(52.600f,0,13.050f),	new Vector3(),                  new Vector3()						}},
		{"aluminyumprofil",new Vector3[]{new Vector3(51.038f,0,11.645f),	new Vector3(),                  new Vector3()						}},

		{"cimento",		new Vector3[]{new Vector3(59.904f,0,15.849f),	new Vector3(63.000f,0,13.180f),	new Vector3(60.598f,0,10.748f)}},
		{"kil",			new Vector3[]{new Vector3(55.502f,0,23.404f),	new Vector3(53.090f,0,26.910f),	new Vector3(53.611f,0,23.501f)				}},

		{"cakil",		new Vector3[]{new Vector3(65.509f,0,22.828f),	new Vector3(69.416f,0,22.404f),	new Vector3()						}},
		{"mermer",		new Vector3[]{new Vector3(66.192f,0,30.008f),	new Vector3(64.150f,0,32.850f),	new Vector3()						}},

		{"komur",		new Vector3[]{new Vector3(84.615f,0,37.743f),	new Vector3(79.810f,0,38.720f),	new Vector3(84.030f,0,38.505f)		}},
		{"tugla",		new Vector3[]{new Vector3(75.763f,0,42.896f),	new Vector3(79.170f,0,42.690f),	new Vector3()						}},

		{"altin",		new Vector3[]{new Vector3(87.011f,0,51.357f),	new Vector3(92.370f,0,52.990f),	new Vector3()						}},
		{"elmas",		new Vector3[]{new Vector3(78.820f,0,56.660f),	new Vector3(82.550f,0,60.320f),	new Vector3()						}},
		{"yakut",		new Vector3[]{new Vector3(64.480f,0,65.270f),	new Vector3(61.950f,0,64.550f),	new Vector3()						}},
		{"gumus",		new Vector3[]{new Vector3(81.660f,0,77.550f),	new Vector3(82.020f,0,76.040f),	new Vector3()						}},

		{"bor",			new Vector3[]{new Vector3(),					new Vector3(83.325f,0,19.657f),	new Vector3()						}},
		{"inci",		new Vector3[]{new Vector3(),					new Vector3(97.436f,0,16.487f),	new Vector3(93.196f,0,16.317f)		}},
		{"dogaltas",	new Vector3[]{new Vector3(),					new Vector3(82.410f,0,09.610f),	new Vector3(90.663f,0,15.188f)		}}
		};
	}

	void Awake(){
		// Keeps this object and two objects found by name alive when Start's "harita1" load
		// replaces the scene.
		DontDestroyOnLoad(gameObject);
		DontDestroyOnLoad(GameObject.Find("OpenIABEventManager"));
		DontDestroyOnLoad(GameObject.Find("GuiEk"));
	}

	void Start () {
		// dilScr and satinalScr must sit on this same GameObject.
		dil = gameObject.GetComponent<dilScr>();
		satinal = gameObject.GetComponent<satinalScr>();
		guiEkD = GameObject.Find("GuiEk").GetComponent<guiEkScr>();

		// GetInt returns 0 for a missing key, so a fresh install takes this branch; any stored
		// value other than 100 wipes every pref and seeds 20 anahtar, both sounds on and the
		// device language.
		if(PlayerPrefs.GetInt("ogretici")!=100){
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("anahtar",20);
			PlayerPrefs.SetInt("muzikses",1);
			PlayerPrefs.SetInt("efektses",1);
			PlayerPrefs.SetString("kayitlidil",dilCeviri());
			PlayerPrefs.SetString("secilendil",dilCeviri());
		}
		// When the device language differs from the one saved, both the saved and the selected
		// language are reset to it, overriding an earlier manual choice.
		if(PlayerPrefs.GetString("kayitlidil")!=dilCeviri()){
			PlayerPrefs.SetString("kayitlidil",dilCeviri());
			PlayerPrefs.SetString("secilendil",dilCeviri());
		}
		// secDil prefixes every dil.m lookup, for example "tr" gives "tr_sorgulaniyor".
		secDil=PlayerPrefs.GetString("secilendil");

		StartCoroutine(ekranDongu());
		StartCoroutine(yukleIslem("harita1","oyunda"));
	}

	void Update () {
		// Maps camera distance to a height factor: z = -4.5 gives (4.5 - 1) / 3.5 = 1, and z = -1
		// gives 0.
		if(Camera.main!=null)kamYuk=(Mathf.Abs(Camera.main.transform.localPosition.z)-1f)/3.5f;

		if(Input.GetButtonUp("Fire1") && ButonBasVar) ButonBasVar=false;

		// genScrD is looked up by name each frame until "kameraMerkez" exists; the object searches
		// below wait for it.
		if(genScrD==null){
			if(GameObject.Find("kameraMerkez")!=null) genScrD=GameObject.Find("kameraMerkez").GetComponent<genScr>();
		}else{
			// objeBulSay is reset to 0 and then incremented on the same frame, so the searches run
			// every 100 frames.
			if(objeBulSay>=100){
				tamirObjeBulOtomobil();
				tamirObjeBul();
				anahtarObjeBulOtomobil();
				anahtarObjeBul();
				objeBulSay=0;
			}
		}
		objeBulSay++;
		
		mousePozYap();
		tasitMouseDelta();
		mouseDelta();

		

		// TestOnay is a one-shot flag, cleared before acting so the work runs once per request.
		if(TestOnay){
			TestOnay=false;
			if(TestAd!=string.Empty){
				// Without an active vehicle the item goes to the depot and the depot list is
				// rebuilt; with one it goes to the vehicle's depot.
				if(genScrD.tasitObj==null){
					ticaretDepoEkle(TestAd);
					depoListele(ticaretDepoObjeler);
				}else{
					ticaretTasitDepoEkle(TestAd);
				}
			}

			// TestInt 3333 advances the task; any other nonzero value starts seviyeIslem with it,
			// and 0 does nothing.
			if(TestInt==3333)gorevIleri();
			else if(TestInt!=0)StartCoroutine(seviyeIslem(TestInt));
		}
	}
	
	IEnumerator versiyonKontrol()
	{
		WWW www = new WWW("http://game-api.example/transpo/p/api.php?ver="+IslemVersiyon);
		yield return www;
		// An empty reply, such as a failed request, leaves versiyonSonuc unchanged and skips to
		// the stored klit check.
		if(www.text!=string.Empty)versiyonSonuc=JSON.Parse(www.text);
		if(www.text!=string.Empty && versiyonSonuc["islem"].Value=="uyari"){
			// A warning with no type clears the stored klit flag.
			if(versiyonSonuc["tur"].Value==string.Empty){
				PlayerPrefs.SetInt("klit",0);
			}else if(versiyonSonuc["tur"].Value!=string.Empty){
				if(versiyonSonuc["tur"].Value=="klit"){
					PlayerPrefs.SetInt("klit",1);
				}
				// A klit warning is shown every time; other warning types are shown until the pref
				// "uyarimesaj" plus the type is set to 1.
				if(versiyonSonuc["tur"].Value=="klit" || PlayerPrefs.GetInt("uyarimesaj"+versiyonSonuc["tur"].Value)!=1){
					panelEkranOnay=true; miniPanelIslem="uyari"; genScrD.kamDurumKlit=true;
				}
			}
		}else if(PlayerPrefs.GetInt("klit")==1){
			// With no usable warning but a stored klit flag, a klit warning is built locally so
			// the panel still appears offline.
			versiyonSonuc=JSON.Parse("{\"islem\":\"uyari\",\"tur\":\"klit\",\"mesaj\":null}");
			panelEkranOnay=true; miniPanelIslem="uyari"; genScrD.kamDurumKlit=true;
		}
	}

	IEnumerator promosyonKontrol()
	{
		// promosyonSorgu stops a second request while one is pending and is cleared after the
		// reply.
		if(!promosyonSorgu){
			promosyonSorgu=true;
			mesajEkranAc(dil.m[secDil+"_sorgulaniyor"],new Vector2(ey(0.25f)+ex(0.5f),ey(0.2f)));

			WWW www = new WWW("http://game-api.example/transpo/p/api.php?pcode="+WWW.EscapeURL(promosyonKodu)+"&cid="+ WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier)+"&cbilgi="+ WWW.EscapeURL(cihazBilgiler()));
			yield return www;
			if(www.text==string.Empty){
				mesajEkranAc(dil.m[secDil+"_baglanti_basarisiz"]);
			}else{
				var sonuc=JSON.Parse(www.text);
				// On "onay" the "tur" number is both the anahtar count granted and the count
				// shown; "bitti" means a used code and any other value an invalid one.
				if(sonuc["islem"].Value=="onay"){
					StartCoroutine(anahtarIslem(sonuc["tur"].AsInt,Vector2.zero));
					mesajEkranAc(sonuc["tur"].AsInt+" "+dil.m[secDil+"_anahtar"],new Vector2(ey(0.25f)+ex(0.5f),ey(0.2f)));
				}else if(sonuc["islem"].Value=="bitti"){
					mesajEkranAc(dil.m[secDil+"_kullanilmis_kod"],new Vector2(ey(0.25f)+ex(0.5f),ey(0.2f)));
				}else{
					mesajEkranAc(dil.m[secDil+"_gecersiz_kod"],new Vector2(ey(0.25f)+ex(0.5f),ey(0.2f)));
				}
			}
			promosyonSorgu=false;
		}
	}

	IEnumerator destekGonderIslem()
	{
		// Blank or whitespace-only text sends nothing.
		if(!destekGonderOnay && destekYazi.Trim()!=string.Empty){
			destekGonderOnay=true;
			mesajEkranAc(dil.m[secDil+"_sorgulaniyor"]);
			
			WWW www = new WWW("http://game-api.example/transpo/support/?dil="+secDil+"&cid="+ WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier)+"&cbilgi="+ WWW.EscapeURL(cihazBilgiler())+"&spapi="+ WWW.EscapeURL(destekYazi));
			yield return www;
			if(www.text==string.Empty){
				mesajEkranAc(dil.m[secDil+"_baglanti_basarisiz"]);
			}else{
				var sonuc=JSON.Parse(www.text);
				// Only the exact string "true" in "onay" counts as sent; anything else shows the
				// connection failure message.
				if(sonuc["onay"].Value=="true"){
					destekGonderildi=true;
					mesajEkranOran=0f;
				}else{
					mesajEkranAc(dil.m[secDil+"_baglanti_basarisiz"]);
				}
			}
			destekGonderOnay=false;
		}
	}

	IEnumerator ozelIzinIslem(string sifre)
	{
		// The server approves by device id alone; sifre and promosyonKodu then pick the action.
		if(!ozelIzinOnay){
			ozelIzinOnay=true;
			mesajEkranAc(dil.m[secDil+"_sorgulaniyor"]);
			
			WWW www = new WWW("http://game-api.example/transpo/p/api.php?ozelizin="+ WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier));
			yield return www;
			if(www.text==string.Empty){
				mesajEkranAc(dil.m[secDil+"_baglanti_basarisiz"]);
			}else{
				var sonuc=JSON.Parse(www.text);
				if(sonuc["islem"].Value=="onay"){
					mesajEkranOran=0f;
					if(sifre=="oyunyukselt"){
						para=99999999; seviye=30;
					}else if(sifre=="kameradon"){
						kameraDonHile=!kameraDonHile;
					}else if(System.Text.RegularExpressions.Regex.Replace(promosyonKodu,"[0-9]",string.Empty)=="para"){
						para=int.Parse(System.Text.RegularExpressions.Regex.Replace(promosyonKodu,"[a-z]",string.Empty));
						guiEkD.islemYap("para");
					}else if(System.Text.RegularExpressions.Regex.Replace(promosyonKodu,"[0-9]",string.Empty)=="anahtar"){
						anahtar=int.Parse(System.Text.RegularExpressions.Regex.Replace(promosyonKodu,"[a-z]",string.Empty));
						guiEkD.islemYap("para");
					}else if(System.Text.RegularExpressions.Regex.Replace(promosyonKodu,"[0-9]",string.Empty)=="seviye"){
						seviye=int.Parse(System.Text.RegularExpressions.Regex.Replace(promosyonKodu,"[a-z]",string.Empty));
						guiEkD.islemYap("seviye");
					}else if(System.Text.RegularExpressions.Regex.Replace(promosyonKodu,"[0-9]",string.Empty)=="seviyepuan"){
						// The value is acted on by the next Update through TestOnay and TestInt,
						// so "seviyepuan3333" advances the task instead of calling seviyeIslem.
						TestOnay=true;
						TestInt=int.Parse(System.Text.RegularExpressions.Regex.Replace(promosyonKodu,"[a-z]",string.Empty));
					}
				}else{
					mesajEkranAc(dil.m[secDil+"_gecersiz_kod"]);
				}
			}
			ozelIzinOnay=false;
		}
	}

	string cihazBilgiler(){
		// Fields are joined with "-" and URL-escaped by each caller before sending.
		return SystemInfo.deviceModel+"-"+SystemInfo.deviceName+"-"+SystemInfo.processorType+"-"+SystemInfo.processorCount;
	}

	string dilCeviri(){
		// Only these four languages map to their own codes; every other system language falls back
		// to "en".
		if(Application.systemLanguage==SystemLanguage.Turkish)return "tr";
		else if(Application.systemLanguage==SystemLanguage.French)return "fr";
		else if(Application.systemLanguage==SystemLanguage.German)return "de";
		else if(Application.systemLanguage==SystemLanguage.Spanish)return "es";
		else return "en";
	}
	
	void OnGUI () {
		// sanalDokunIslem runs in every state; in IMGUI later draw calls appear over earlier ones,
		// so messages and the tutorial draw above the panels.
		GUI.skin = skin;
		sanalDokunIslem();
		if(durum=="oyunda"){
			joistikEkran();
			iconEkran();
			panelEkran();
			icerikEkran();
			panelEkranButonlar();

			bilgiEkran();

			nesneEkran();
			sinirEkran();
			mesajEkran(); 
			ogreticiEkran();
		}
		// The loading overlay also draws during play when haritaAcikYukle is set.
		if(durum=="yukle" || haritaAcikYukle){
			yukleEk();
		}
	}
}
