/*
 * Keeps delivery tasks, repair-part slots, the trade depots and the sale list in PlayerPrefs under
 * keys built from strings, and drives the scene objects that show them. gorevOlustur chooses a
 * cargo and a pickup spot, saves every field through gorevSet, then reads the saved values back to
 * build the cargo model. gorevBitirYerOlustur saves the drop-off spot the same way, and
 * gorevYerBul supplies the random building used by both. Each depot is held in two places: a
 * string array in memory and a matching PlayerPrefs entry per slot, and every add or remove
 * updates both. The timed finds compare a saved DateTime string with the current time.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class guiScr : MonoBehaviour
{
	//##############################################
	// Gorev Sistemi
	//##############################################
	private void gorevOlustur (string tad, int tsay) {
		//Görev oluşturma
		if (PlayerPrefs.GetInt ("ogretici") < 10) {
			// Tutorial branch, used while "ogretici" is below 10. Every task gets the same fixed
			// spot, a type 0, level 1, quality 1 cargo with icon "koli1", price 10 and a duration
			// of 1 minute.
			gorevSet(tad + tsay, "poz", new Vector3(27.874f, 0f, 42.574f));
			gorevSet(tad + tsay, "rot", Vector3.zero);
			gorevSet(tad + tsay, "icon", "koli1");
			gorevSet(tad + tsay, "kargoTur", 0);
			gorevSet(tad + tsay, "kargoSeviye", 1);
			gorevSet(tad + tsay, "kargoKalite", 1);
			gorevSet(tad + tsay, "kargoHassas", 0);
			gorevSet(tad + tsay, "fiyat", 10);
			gorevSet(tad + tsay, "sure", 1f);
			gorevSet(tad + tsay, "fiyatkabul", 0f);
			// An empty tasimazaman marks a task that has not started yet. gorevZamanKalan returns
			// "bekle" for it.
			gorevSet(tad + tsay, "bitirzaman", String.Empty);
			gorevSet(tad + tsay, "bitirpoz", Vector3.zero);
			gorevSet(tad + tsay, "bitirrot", Vector3.zero);
			gorevSet(tad + tsay, "tasimazaman", String.Empty);
			gorevSet(tad + tsay, "bekle", 0);
		} else {
			// tad goes to gorevYerBul as the vehicle kind, so it must be "kamyon", "gemi" or
			// "ucak" or that search never ends.
			Transform yer = gorevYerBul(tad);
			Vector3 poz;
			// The pickup offset is measured along the building's own axes and depends on the
			// vehicle type. gorevBitirYerOlustur uses the same three offsets for the drop-off
			// spot.
			if(tasitObjeler[tad + tsay].GetComponent<tasitScr>().tasitTurSec == tasitScr.tasitTur.kamyon){
				poz = new Vector3(yer.position.x, 0f, yer.position.z) + yer.TransformDirection(0.5f, 0.08f, 0f);
			}else if(tasitObjeler[tad + tsay].GetComponent<tasitScr>().tasitTurSec == tasitScr.tasitTur.gemi){
				poz = new Vector3(yer.position.x, 0f, yer.position.z) + yer.TransformDirection(-1f, 0.14f, 0f);
			}else{
				poz = new Vector3(yer.position.x, 0f, yer.position.z) + yer.TransformDirection(-0.2f, 0.08f, 0f);
			}
			gorevSet(tad + tsay, "poz", new Vector3(poz.x, 0f, poz.z));
			gorevSet(tad + tsay, "rot", yer.eulerAngles);
			int kargoTur;
			int kargoSeviye;
			int kargoKalite;
			int kargoHassas;
			int gecerliKargoSeviye1;
			// gorevGecerliler row layout: for cargo type t, the level range is at [t*2] and
			// [t*2+1] and the quality is at [6+t]. Example: type 1 reads [2], [3] and [7]. A
			// minimum level of 0 marks a type that is not allowed, so another type is drawn. The
			// loop only ends once an allowed type comes up.
			do {
				kargoTur = UnityEngine.Random.Range(0, 3);
				gecerliKargoSeviye1 = gorevGecerliler[tad + tsay][kargoTur * 2];
				int gecerliKargoSeviye2 = gorevGecerliler[tad + tsay][kargoTur * 2 + 1];
				// Integer Random.Range excludes its upper bound, so the +1 makes the maximum level
				// reachable.
				kargoSeviye = UnityEngine.Random.Range(gecerliKargoSeviye1, gecerliKargoSeviye2 + 1);
				kargoKalite = gorevGecerliler[tad + tsay][6 + kargoTur];
				kargoHassas = UnityEngine.Random.Range(0, 2);
			} while(gecerliKargoSeviye1 == 0);
			gorevSet(tad + tsay, "icon", kargoTurler[kargoTur] + kargoKalite);
			gorevSet(tad + tsay, "kargoTur", kargoTur);
			gorevSet(tad + tsay, "kargoSeviye", kargoSeviye);
			gorevSet(tad + tsay, "kargoKalite", kargoKalite);
			gorevSet(tad + tsay, "kargoHassas", kargoHassas);
			// Example: tasitDeger 250 gives paraAnahtar 3. Type 1, level 2, quality 1, hassas 1
			// gives a factor of 1 + 0.15 + 0.08 + 0.06 + 0.14 = 1.43. The price is 10 + 3 × 1.43 =
			// 14.29, truncated to 14.
			gorevSet(tad + tsay, "fiyat", (int)(10 + paraAnahtar(tasitDeger[tad + tsay]) * (1 + kargoTur * 0.15f + kargoSeviye * 0.04f + kargoKalite * 0.06f + kargoHassas * 0.14f)));
			// kargoSure holds 8 entries per cargo type, indexed by level 1 to 8. Example: type 2,
			// level 3 reads index 18. The value is divided by 60, and gorevZamanKalan adds the
			// result as minutes.
			gorevSet(tad + tsay, "sure", kargoSure[kargoTur*8 + kargoSeviye-1]/60f);
			gorevSet(tad + tsay, "fiyatkabul", 0f);
			gorevSet(tad + tsay, "bitirzaman", String.Empty);
			gorevSet(tad + tsay, "bitirpoz", Vector3.zero);
			gorevSet(tad + tsay, "bitirrot", Vector3.zero);
			gorevSet(tad + tsay, "tasimazaman", String.Empty);
			gorevSet(tad + tsay, "bekle", 0);
		}
		//Kargo görev Objesi
		if(kargoObje != null){
			Destroy(kargoObje);
		}
		// The model is built from the saved values, so the tutorial branch and the random branch
		// both pass through the same path. It is lifted 0.05 and tilted -90 degrees on x.
		kargoObje = kargoObjeYapici((int)gorevGet(tad + tsay, "kargoTur"), 
		                            (int)gorevGet(tad + tsay, "kargoSeviye"), 
		                            (int)gorevGet(tad + tsay, "kargoKalite"), 
		                            (int)gorevGet(tad + tsay, "kargoHassas"));
		kargoObje.transform.position = (Vector3)gorevGet(tad + tsay, "poz") + new Vector3(0f, 0.05f, 0f);
		kargoObje.transform.eulerAngles = (Vector3)gorevGet(tad + tsay, "rot") + new Vector3(-90f, 0f, 0f);
	}
	
	/// <summary>
	/// Sets the drop-off spot of the vehicle now on show (tasitGosterAd + tasitGosterSay) and moves
	/// the marker effect there. Here the tutorial spot applies while "ogretici" is below 100.
	/// Unlike the pickup spot, bitirpoz keeps the y part produced by the offset.
	/// </summary>
	private void gorevBitirYerOlustur () {
		Vector3 poz;
		if (PlayerPrefs.GetInt ("ogretici") < 100) {
			poz = new Vector3 (29.5f, 0f, 44.45f);
			gorevSet (tasitGosterAd + tasitGosterSay, "bitirpoz", poz);
			gorevSet (tasitGosterAd + tasitGosterSay, "bitirrot", new Vector3(0f, -120f, 0f));
		} else {
			Transform yer = gorevYerBul(tasitGosterAd);
			// The vehicle type is read from genScrD.tasitScrD, not from tasitObjeler.
			if(genScrD.tasitScrD.tasitTurSec == tasitScr.tasitTur.kamyon){
				poz = new Vector3(yer.position.x, 0f, yer.position.z) + yer.TransformDirection(0.5f, 0.08f, 0f);
			}else if(genScrD.tasitScrD.tasitTurSec == tasitScr.tasitTur.gemi){
				poz = new Vector3(yer.position.x, 0f, yer.position.z) + yer.TransformDirection(-1f, 0.14f, 0f);
			}else{
				poz = new Vector3(yer.position.x, 0f, yer.position.z) + yer.TransformDirection(-0.2f, 0.08f, 0f);
			}
			gorevSet (tasitGosterAd + tasitGosterSay, "bitirpoz", poz);
			gorevSet (tasitGosterAd + tasitGosterSay, "bitirrot", yer.eulerAngles);
		}
		// The marker is placed at a fixed height of 0.05 and then switched on.
		girisEfektGorevObj.transform.position = new Vector3(poz.x, 0.05f, poz.z);
		girisEfektGorevObj.SetActive (true);
	}

	private Transform gorevYerBul (string tasit) {
		Transform yer = null;
		do{
			// Random.Range on ints excludes its upper bound, so childCount as the max lets every
			// child of HaritaGen/Binalar be picked. The loop repeats until a building qualifies,
			// so it never returns if no child passes the region and name checks.
			Transform objem = GameObject.Find("HaritaGen/Binalar").transform.GetChild(UnityEngine.Random.Range(0, GameObject.Find("HaritaGen/Binalar").transform.childCount));
			// The region texture is loaded again on every try, from the path chosen by
			// bolgeAlinan.
			Texture2D haritaRenkleri = (Texture2D)Resources.Load("BolgeHarita/bolge" + bolgeAlinan, typeof(Texture2D));
			Color[] haritaPikseller = haritaRenkleri.GetPixels();
			// Maps world x and z onto a 128×128 grid. Example: a building at x=10, z=20 gives
			// xx=13, zz=26, so the pixel index is 26*128+13 = 3341.
			int xx = ((int)(objem.position.x * 1.28f)) + 1; //xx Dikey Koordinat
			int zz = ((int)(objem.position.z * 1.28f)) + 1; //zz Yatay Koordinat
			// A building counts only if it lies inside the grid and its pixel has a blue value of
			// 0. A truck accepts any such building, a ship needs a name starting with "li", a
			// plane needs "ha". Any other tasit value never qualifies.
			if(xx > 0 && xx < 128 && zz > 0 && zz < 128 && haritaPikseller[zz*128 + xx].b == 0){
				bool tamam = false;
				if(tasit == "kamyon"){
					tamam = true;
				}else if(tasit == "gemi"){
					if(objem.name.Substring(0, 2) == "li"){
						tamam = true;
					}
				}else if(tasit == "ucak"){
					if(objem.name.Substring(0, 2) == "ha"){
						tamam = true;
					}
				}
				if(tamam){
					yer = objem;
				}
			}
		}while(yer == null);
		return yer;
	}

	/// <summary>
	/// Parks the vehicle at the saved drop-off spot, adding 90 degrees on x to the saved rotation.
	/// It then moves the vehicle by a type-specific offset taken along anaBody's axes: 1 unit down
	/// the local y axis plus a small sideways shift.
	/// </summary>
	private void gorevTasitBekleAyarla (string tad) {
		Transform tasitObj = tasitObjeler [tad];
		tasitScr tasitScrC = tasitObj.gameObject.GetComponent<tasitScr> ();
		tasitScrC.parkIslem ((Vector3)gorevGet (tad, "bitirpoz"), (Vector3)gorevGet (tad, "bitirrot") + new Vector3 (90f, 0f, 0f));
		Vector3 kor;		
		if(tasitScrC.tasitTurSec == tasitScr.tasitTur.kamyon){
			kor = tasitScrC.anaBody.TransformDirection(0.05f, -1f, 0f);
		}else if(tasitScrC.tasitTurSec == tasitScr.tasitTur.gemi){
			kor = tasitScrC.anaBody.TransformDirection(-0.4f, -1f, 0f);
		}else{
			kor = tasitScrC.anaBody.TransformDirection(-0.3f, -1f, 0f);
		}
		// The offset is computed after parkIslem, so it follows the orientation anaBody has once
		// parking is done.
		tasitObj.position += kor;
	}

	/// <summary>
	/// Each field is saved under "gorev"+ad+bilgi, and the field name decides the storage type. The
	/// boxed value must match exactly: int fields need an int and "sure" needs a float, or the
	/// unboxing cast throws. Unknown field names are ignored.
	/// </summary>
	void gorevSet(string ad, string bilgi, object nesne){
		if (bilgi == "bekle" || bilgi == "fiyat" || 
		    bilgi == "kargoTur" || bilgi == "kargoSeviye" || bilgi == "kargoKalite" || bilgi == "kargoHassas") {
			PlayerPrefs.SetInt ("gorev" + ad + bilgi, (int)nesne);
		}else if(bilgi == "sure" || bilgi == "fiyatkabul"){
			PlayerPrefs.SetFloat("gorev" + ad + bilgi, (float)nesne);
		}else if(bilgi == "icon" || bilgi == "bitirzaman" || bilgi == "tasimazaman"){
			PlayerPrefs.SetString("gorev" + ad + bilgi, (string)nesne);
		}else if(bilgi == "poz" || bilgi == "rot" || bilgi == "bitirpoz" || bilgi == "bitirrot") {
			// A vector is stored as three floats, using the same key with an "x", "y" or "z"
			// suffix.
			PlayerPrefs.SetFloat("gorev" + ad + bilgi + "x", ((Vector3)nesne).x);
			PlayerPrefs.SetFloat("gorev" + ad + bilgi + "y", ((Vector3)nesne).y);
			PlayerPrefs.SetFloat("gorev" + ad + bilgi + "z", ((Vector3)nesne).z);
		}
	}

	/// <summary>
	/// Mirror of gorevSet that returns a boxed value, or null for an unknown field. A field never
	/// saved reads as PlayerPrefs' default: 0, 0f, an empty string, or a zero vector.
	/// </summary>
	object gorevGet(string ad, string bilgi){
		object deger = null;
		if (bilgi == "bekle" || bilgi == "fiyat" || 
		    bilgi == "kargoTur" || bilgi == "kargoSeviye" || bilgi == "kargoKalite" || bilgi == "kargoHassas") {
			deger = PlayerPrefs.GetInt("gorev" + ad + bilgi);
		}else if(bilgi == "sure" || bilgi == "fiyatkabul"){
			deger = PlayerPrefs.GetFloat("gorev" + ad + bilgi);
		}else if(bilgi == "icon" || bilgi == "bitirzaman" || bilgi == "tasimazaman"){
			deger = PlayerPrefs.GetString("gorev" + ad + bilgi);
		}else if(bilgi == "poz" || bilgi == "rot" || bilgi == "bitirpoz" || bilgi == "bitirrot") {
			deger = new Vector3(PlayerPrefs.GetFloat("gorev" + ad + bilgi + "x"), 
			                  PlayerPrefs.GetFloat("gorev" + ad + bilgi + "y"), 
			                  PlayerPrefs.GetFloat("gorev" + ad + bilgi + "z"));
		}
		return deger;
	}

	void tamirSet(string bilgi, string tasit, object nesne) {
		if(bilgi == "derece") {
			// The repair level is clamped to 0..1 and saved under "tamirderece"+bilgi+tasit.
			// Saving it also triggers a "tasit" refresh on guiEkD.
			float tds = Mathf.Clamp((float)nesne, 0f, 1f);
			PlayerPrefs.SetFloat("tamirderece" + bilgi + tasit, tds);
			guiEkD.islemYap("tasit");
		}else if(bilgi == "obje0" || bilgi == "obje1" || bilgi == "obje2" || bilgi == "obje3" || bilgi == "obje4"){
			// The key becomes "tamirobjeN"+tasit, which matches the key tamirObjeTasitListele
			// reads when tasit is tad+tsay.
			PlayerPrefs.SetInt("tamir" + bilgi + tasit, (int)nesne);
		}
	}

	object tamirGet(string bilgi, string tasit){
		object deger = null;
		if(bilgi == "derece") {
			deger = PlayerPrefs.GetFloat("tamirderece" + bilgi + tasit);
		}else if(bilgi == "obje0" || bilgi == "obje1" || bilgi == "obje2" || bilgi == "obje3" || bilgi == "obje4"){
			deger = PlayerPrefs.GetInt("tamir" + bilgi + tasit);
		}
		return deger;
	}

	/// <summary>
	/// Loads the five repair-part slots. A stored 0 means the slot is empty, so a random part is
	/// generated and the slot is read again. For each slot it counts the main-depot entries named
	/// "tamir"+tad+partId. That name uses tad without tsay.
	/// </summary>
	void tamirObjeTasitListele(string tad, int tsay){
		for (int i = 0; i < 5; i++) {
			tamirObjeTasitListe [i] = PlayerPrefs.GetInt ("tamirobje" + i + tad + tsay);
			if (tamirObjeTasitListe [i] == 0) {
				tamirObjeTasitEkle(tad, tsay, i);
			}
			tamirObjeTasitListe [i] = PlayerPrefs.GetInt ("tamirobje" + i + tad + tsay);
			int say = 0;
			for (int j = 0; j < ticaretDepoObjeler.Length; j++) {
				if(ticaretDepoObjeler[j].Equals("tamir" + tad + tamirObjeTasitListe[i])){
					say++;
				}
			}
			tamirObjTasitDepodaOlan [i] = say;
		}
		
	}

	/// <summary>
	/// Removes slot say by shifting the later slots down one place, then gives slot 4 a new random
	/// part. Example, say=2 with [a,b,c,d,e]: i=4 reads e; i=3 writes e and reads d; i=2 writes d.
	/// The result is [a,b,d,e,e], and slot 4 is then replaced.
	/// </summary>
	void tamirObjeTasitSilEkle (string tad, int tsay, int say) {
		//Tercihçe bak
		int tmpk = -1;
		for (int i = 4; i >= say; i--) {
			int tmpk2 = tmpk;
			tmpk = PlayerPrefs.GetInt("tamirobje" + i + tad + tsay);
			if(tmpk2 != -1) {
				tamirSet("obje" + i, tad + tsay, tmpk2);
			}
		}
		tamirObjeTasitEkle (tad, tsay, 4);
		tamirObjeTasitListele (tad, tsay);
	}

	void tamirObjeTasitEkle(string tad, int tsay, int say){
		// The part range follows tsay. Example: tsay=3 gives Range(0,3)+1, so parts 1 to 3. tsay=8
		// gives Range(3,6)+1, so parts 4 to 6. tsay=0 gives Range(0,0), which returns 0, so part
		// 1.
		int minEk = System.Math.Max (0, tsay - 5);
		int maxEk = System.Math.Min (6, tsay);
		int nesne =	UnityEngine.Random.Range (minEk, maxEk) + 1;
		tamirSet ("obje" + say, tad + tsay, nesne);
		
	}

	void tamirObjeBul () {
		TimeSpan zamanAraligi;
		// With no saved time, 60 minutes count as elapsed, so the first find is not held back by
		// the 20-minute rule.
		if (PlayerPrefs.GetString ("tamirobjebulzaman") == string.Empty) {
			zamanAraligi = DateTime.Now - DateTime.Now.AddMinutes(-60); //1 Saat
		} else {
			zamanAraligi = DateTime.Now.AddSeconds(-0.001) - DateTime.Parse (PlayerPrefs.GetString ("tamirobjebulzaman"));
		}
		// A find needs more than 20 minutes since the last one, a chosen car, and the player more
		// than 7 units from that car.
		if (zamanAraligi.TotalMinutes > 20 && tamirObjeOtomobil != null && Vector3.Distance(genScrD.transform.position, tamirObjeOtomobil.position) > 7f) {
			int kazanacakYer = UnityEngine.Random.Range (0, 100);
			string kazanacakTasit;
			// Rolls below 40 give a truck and rolls below 70 give a ship, otherwise a plane. The
			// level checks override the roll: below level 4 it is always a truck, and below level
			// 9 never a plane.
			if (kazanacakYer < 40 || seviye < 4) {
				kazanacakTasit = "kamyon";
			} else if (kazanacakYer < 70 || seviye < 9) {
				kazanacakTasit = "gemi";
			} else {
				kazanacakTasit = "ucak";
			}
			int kazanacakObjeH;
			// Part odds are 40/20/20/15/4/1 percent for parts 1 to 6. The draw repeats while the
			// part's required level in tasitSeviye is above the player's level.
			do{
				int kazanacakObje = UnityEngine.Random.Range (0, 100);
				if (kazanacakObje < 40) {
					kazanacakObjeH = 1;
				} else if (kazanacakObje < 60) {
					kazanacakObjeH = 2;
				} else if (kazanacakObje < 80) {
					kazanacakObjeH = 3;
				} else if (kazanacakObje < 95) {
					kazanacakObjeH = 4;
				} else if (kazanacakObje < 99) {
					kazanacakObjeH = 5;
				} else {
					kazanacakObjeH = 6;
				}
			}while(tasitSeviye[kazanacakTasit + kazanacakObjeH] > seviye);
			// The timestamp is written with ToString and read back with DateTime.Parse, so both
			// follow the current culture format. The found part is saved as the vehicle name plus
			// the part number, for example "gemi3".
			PlayerPrefs.SetString ("tamirobjebulzaman", DateTime.Now.ToString());
			PlayerPrefs.SetString ("tamirobjebulunan", kazanacakTasit + kazanacakObjeH);
		}
	}
	
	void tamirObjeBulOtomobil () {
		// Picks one random child of "OtomobilGenel" as the car for repair finds. It keeps that car
		// until the field becomes null, which Unity also reports for a destroyed object.
		if (tamirObjeOtomobil == null && GameObject.Find ("OtomobilGenel") != null) {
			Transform otomobillerim = GameObject.Find("OtomobilGenel").transform;
			if(otomobillerim.childCount > 0){
				int tmp = UnityEngine.Random.Range(0, otomobillerim.childCount);
				tamirObjeOtomobil = otomobillerim.GetChild(tmp);				
			}
		}
	}
	
	void anahtarObjeBul () {
		TimeSpan zamanAraligi;
		if (PlayerPrefs.GetString ("anahtarobjebulzaman") == string.Empty) {
			// On first run the elapsed time is treated as 2 hours, so the first find can happen
			// at once.
			zamanAraligi = DateTime.Now - DateTime.Now.AddMinutes(-120); //2 Saat
		} else {
			zamanAraligi = DateTime.Now.AddSeconds(-0.001) - DateTime.Parse (PlayerPrefs.GetString ("anahtarobjebulzaman"));
		}
		// The timestamp is updated on a loss as well, so each coin flip, won or lost, restarts the
		// 60-minute wait.
		if (zamanAraligi.TotalMinutes > 60 && anahtarObjeOtomobil != null && Vector3.Distance(genScrD.transform.position, anahtarObjeOtomobil.position) > 7f) {
			int kazaniyorMu = UnityEngine.Random.Range (0, 2);
			PlayerPrefs.SetString ("anahtarobjebulzaman", DateTime.Now.ToString());
			if (kazaniyorMu > 0) {
				PlayerPrefs.SetInt("anahtarobjebulunan", 1);
			}
		}
	}
	
	void anahtarObjeBulOtomobil () {
		if (anahtarObjeOtomobil == null && GameObject.Find ("OtomobilGenel") != null) {
			Transform otomobillerim = GameObject.Find("OtomobilGenel").transform;
			if(otomobillerim.childCount > 0){
				int tmp = UnityEngine.Random.Range(0, otomobillerim.childCount);
				anahtarObjeOtomobil = otomobillerim.GetChild(tmp);				
			}
		}
	}
	//##############################################
	// KARGO OBJE Sistemi
	//##############################################
	GameObject kargoObjeYapici (int kargoTur, int kargoSeviye, int kargoKalite, int kargoHassas) {
		//Aynı zamanda alıcı obje listesi
		GameObject alicilar = Instantiate( Resources.Load ("Kargo/kargolar")) as GameObject;
		// The prefab holds both parts: the child named type+"G"+level is the model that gets
		// returned, and the child named type+("O" if hassas)+quality supplies the texture.
		// Example: level 3, hassas 1, quality 2 looks for kargoTurler[t]+"G3" and
		// kargoTurler[t]+"O2".
		GameObject kargokObj = null;
		string hassasSec = string.Empty;
		GameObject yollayici = null;
		if (kargoHassas == 1) {
			hassasSec = "O";
		}
		foreach(Transform alicilarIliskili in alicilar.transform){
			if(alicilarIliskili.name == kargoTurler[kargoTur] + "G" + kargoSeviye){
				// The returned child is detached so that destroying the container does not take it
				// along.
				alicilarIliskili.parent = null;
				yollayici = alicilarIliskili.gameObject;
			}else if(alicilarIliskili.name == kargoTurler[kargoTur] + hassasSec + kargoKalite){
				kargokObj = alicilarIliskili.gameObject;
			}
		}
		// Renderer.materials returns a copy of the array, so the array is assigned back after
		// texture slot 1 changes.
		Material[] mats = yollayici.GetComponent<Renderer>().materials;
		mats[1].mainTexture = kargokObj.GetComponent<Renderer>().material.mainTexture;
		yollayici.GetComponent<Renderer>().materials = mats;

		Destroy(alicilar);
		return yollayici;
	}

	/// <summary>
	/// Finds the same quality child as kargoObjeYapici, but does not detach it from the container.
	/// </summary>
	GameObject kargoKaliteObjYapici (int kargoTur, int kargoKalite, int kargoHassas) {
		//Aynı zamanda alıcı obje listesi
		GameObject alicilar = Instantiate( Resources.Load ("Kargo/kargolar")) as GameObject;
		GameObject kargokObj = null;
		string hassasSec = string.Empty;
		if (kargoHassas == 1) {
			hassasSec = "O";
		}
		foreach(Transform alicilarIliskili in alicilar.transform){
			if(alicilarIliskili.name == kargoTurler[kargoTur] + hassasSec + kargoKalite){
				kargokObj = alicilarIliskili.gameObject;
			}
		}
		Destroy(alicilar);
		return kargokObj;
	}

	//##############################################
	// Ticaret Sistemi
	//##############################################
	//Tasit Ekranı
	public void ticaretTasitEkranYap (string obje) {
		// Opens the mini panel for this trade object, resets the purchase count and parks the
		// current vehicle.
		panelEkranOnay = true;
		miniPanelIslem = "ticaretobje";
		miniPanelIcerikIslem = obje;
		ticaretSatinAlAdet = 0;
		genScrD.tasitObj.GetComponent<tasitScr> ().parkIslem ();
	}

	//Tasit Depo Sistemi
	void ticaretTasitDepoEkle (string obj) {
		// Fills the first empty slot of the shown vehicle's depot. When no slot is empty nothing
		// is saved, but the scene is still rebuilt.
		for (int i = 0; i < ticaretTasitDepoObje[tasitGosterAd + tasitGosterSay].Length; i++) {
			if (ticaretTasitDepoObje[tasitGosterAd + tasitGosterSay][i] == String.Empty) {
				ticaretTasitDepoObje[tasitGosterAd + tasitGosterSay][i] = obj;
				PlayerPrefs.SetString("tasitDepo" + tasitGosterAd + tasitGosterSay + i, obj);
				break;
			}
		}
		ticaretTasitDepoGuncelle (tasitGosterAd + tasitGosterSay);
	}

	void ticaretTasitDepoCikart (string tad, string oad) {
		// Searches from the end, so the last matching copy is removed.
		for (int i = ticaretTasitDepoObje[tad].Length - 1; i >= 0; i--) {
			if (ticaretTasitDepoObje[tad][i] == oad) {
				ticaretTasitDepoObje[tad][i] = String.Empty;
				PlayerPrefs.SetString("tasitDepo" + tad + i, String.Empty);
				break;
			}
		}
		ticaretTasitDepoGuncelle (tad);
	}

	/// <summary>
	/// Together with ticaretTasitDepoDoluAdet this always adds up to the array length.
	/// </summary>
	int ticaretTasitDepoBosAdet (string tad) {
		int sayi = 0;
		for (int i = 0; i < ticaretTasitDepoObje[tad].Length; i++) {
			if (ticaretTasitDepoObje[tad][i] == String.Empty) {
				sayi++;
			}
		}
		return sayi;
	}

	int ticaretTasitDepoDoluAdet (string tad) {
		int sayi = 0;
		for (int i = 0; i < ticaretTasitDepoObje[tad].Length; i++) {
			if (ticaretTasitDepoObje[tad][i] != String.Empty) {
				sayi++;
			}
		}
		return sayi;
	}

	void ticaretTasitDepoGuncelle (string tad) {
		if (GameObject.Find (tad+"Gen") != null) {
			Transform yer = null;
			// If several descendants are named "ticaret", the last one found is used.
			foreach (Transform transAl in GameObject.Find(tad+"Gen").GetComponentsInChildren<Transform>()) {
				if (transAl.name == "ticaret") {
					yer = transAl;
				}
			}

			if (yer != null) {
				foreach (Transform transAl in yer) {
					Destroy(transAl.gameObject);
				}

				// Items are laid out two per row in steps of 0.0265. The row advances after each
				// odd slot index, so an empty slot 0 puts slot 1 alone on the first row.
				float x = 0f;
				float z = 0f;
				for (int i = 0; i < ticaretTasitDepoObje[tad].Length; i++) {
					if (ticaretTasitDepoObje[tad][i] != String.Empty) {
						GameObject kargo = Instantiate (Resources.Load ("TicaretKargo/" + ticaretTasitDepoObje[tad][i])) as GameObject;
						kargo.transform.parent = yer;
						kargo.transform.position = yer.position + yer.TransformDirection (x, z, 0f);
						kargo.transform.rotation = yer.rotation;
						x += 0.0265f;
						if(i%2 == 1){
							z += 0.0265f;
							x = 0f;
						}
					}
				}
			}
		}
		// The depot GUI is refreshed only while a vehicle object exists.
		if (genScrD.tasitObj != null) {
			guiEkD.islemYap("depo");
		}
	}
	//Depo Sistemi
	void depoYukselt () {
		// The price index is ticaretDepoAlinan+10, the capacity after the upgrade. Money is used
		// if there is enough, otherwise keys: a price of 450 costs 5 keys. If neither is enough,
		// the accountant screen opens on the key page.
		if (para >= ticaretDepoFiyat [ticaretDepoAlinan + 10] || anahtar >= paraAnahtar(ticaretDepoFiyat [ticaretDepoAlinan + 10])) {
			if (para >= ticaretDepoFiyat [ticaretDepoAlinan + 10]) {
				StartCoroutine(paraIslem (-ticaretDepoFiyat [ticaretDepoAlinan + 10], Vector2.zero));
			} else {
				StartCoroutine(anahtarIslem (-paraAnahtar(ticaretDepoFiyat [ticaretDepoAlinan + 10]), Vector2.zero));
			}
			ticaretDepoAlinan += 10;
			PlayerPrefs.SetInt("depoalinan", ticaretDepoAlinan);
			seviyeOdulAlinanDenet();
		} else {
			ekranAcIslem("muhasebeci", true);
			icerikEkranIslem = "anahtar";
			miniPanelIslem = string.Empty;
		}
	}

	/// <summary>
	/// Recounts the filled slots and saves that count. An item is accepted only while the count is
	/// below ticaretDepoAlinan, the purchased capacity.
	/// </summary>
	bool ticaretDepoEkle (string oad) {
		int doluAdet = 0;
		for (int i = 0; i < ticaretDepoObjeler.Length; i++) {
			if (ticaretDepoObjeler [i] != string.Empty) {
				doluAdet++;
			}
		}
		PlayerPrefs.SetInt ("depoDoluAdet", doluAdet);
		if (doluAdet < ticaretDepoAlinan) {
			for (int i = 0; i < ticaretDepoObjeler.Length; i++) {
				if (ticaretDepoObjeler [i] == string.Empty) {
					ticaretDepoObjeler [i] = oad;
					PlayerPrefs.SetString ("depoObjeler" + i, oad);
					PlayerPrefs.SetInt ("depoDoluAdet", PlayerPrefs.GetInt ("depoDoluAdet") + 1);
					break;
				}
			}
			//Yanıt True ise obje depoya ekle
			
			return true;
		}
		return false;
	}

	void ticaretDepoCikart (string oad) {
		for (int i = ticaretDepoObjeler.Length - 1; i >= 0; i--) {
			if (ticaretDepoObjeler [i] == oad) {
				ticaretDepoObjeler [i] = string.Empty;
				PlayerPrefs.SetString ("depoObjeler" + i, string.Empty);	
				// The saved count only goes down when a match is actually removed.
				PlayerPrefs.SetInt ("depoDoluAdet", PlayerPrefs.GetInt ("depoDoluAdet") - 1);
				break;
			}
		}
		depoListele (ticaretDepoObjeler);
		// Freeing slots can meet the empty-space requirement for level rewards, so rewards are
		// checked again.
		if (ticaretDepoBosAdet () >= seviyeAtladiGerekliDepoBos) {
			seviyeOdulAlinanDenet ();
		}
	}

	int ticaretDepoBosAdet () {
		int depoBosAdt = 0;
		// Only slots within the purchased capacity are counted.
		for (int i = 0; i < ticaretDepoObjeler.Length && i < ticaretDepoAlinan; i++) {
			if (ticaretDepoObjeler [i] == string.Empty) {
				depoBosAdt++;
			}
		}
		return depoBosAdt;
	}

	/// <summary>
	/// Groups names in order of first appearance, with counts in a parallel list. Example:
	/// ["a","","b","a"] gives depoListe [a,b], depoListesay [2,1] and depoDoluSay 3.
	/// </summary>
	void depoListele (string[] list) {
		depoListe = new ArrayList ();
		depoListesay = new ArrayList ();
		depoDoluSay = 0;
		for (int i = 0; i < list.Length; i++) {
			if (list [i] != string.Empty) {
				int konum = -1;
				for(int ii = 0; ii < depoListe.Count; ii++){
					if(list[i].Equals (depoListe[ii].ToString())){
						konum = ii;
						break;
					}
				}
				if(konum > -1){
					depoListesay[konum] = (int)depoListesay[konum] + 1;
				}else{
					depoListe.Add(list[i]);
					depoListesay.Add(1);
				}
				depoDoluSay++;
			}
		}
	}

	//Ticaret Satış Yapici
	void ticaretSatisGuncelle () {
		for(int i = 0; i < 6; i++ ){
			ticaretSatisObjeler[i] = PlayerPrefs.GetString("ticaretSatis" + i);
			ticaretSatisObjelerSay[i] = PlayerPrefs.GetInt("ticaretSatisSay" + i);
			ticaretSatisObjelerSure[i] = PlayerPrefs.GetString("ticaretSatisSure" + i);
			if(ticaretSatisObjeler[i] == string.Empty){
				bool varmi = false;
				string raSec;
				//Random obje seçme
				do{
					varmi = false;
					int randomBolge = 0;
					// randomBolge becomes one past the last region whose required level the player
					// meets. The region is then drawn from 1 to randomBolge+1. Example:
					// randomBolge 2 gives Range(0,3)+1, so regions 1 to 3.
					for(int j = 0; j < bolgeSeviye.Length; j++){
						if(seviye >= bolgeSeviye[j]){
							randomBolge = j+1;
						}
					}
					int randomBolgeObje = UnityEngine.Random.Range(0, randomBolge + 1) + 1;
					raSec = ticaretObjeBolgeler[randomBolgeObje][UnityEngine.Random.Range(0, ticaretObjeBolgeler[randomBolgeObje].Length)];
					// Redraws when the item is already on sale in another slot. The loop ends only
					// once a free item is drawn.
					for(int j = 0; j < 6; j++){
						if(ticaretSatisObjeler[j] == raSec){
							varmi = true;
						}
					}
				}while(varmi);
				ticaretSatisObjeler[i] = raSec;
				// seviye/2 uses integer division and the upper bound is a float, so the float
				// overload is used, which includes both ends. Example: seviye 5 gives a value in
				// [3, 11.5], truncated to 3..11.
				ticaretSatisObjelerSay[i] = (int)UnityEngine.Random.Range(1 + seviye/2, 3 + seviye * 1.7f);
				PlayerPrefs.SetString("ticaretSatis" + i, ticaretSatisObjeler[i]);
				PlayerPrefs.SetInt("ticaretSatisSay" + i, ticaretSatisObjelerSay[i]);
			}
		}
	}
	
	void ticaretSatisSat (int osay, Vector2 p) {
		// Pays price × quantity, then removes that many copies from the main depot, one call per
		// copy.
		StartCoroutine(paraIslem(ticaretObjeFiyatlar[ticaretSatisObjeler[osay]] * ticaretSatisObjelerSay[osay], p));
		for (int i = 0; i < ticaretSatisObjelerSay[osay]; i++) {
			ticaretDepoCikart (ticaretSatisObjeler[osay]);
		}
		ticaretSatisSil (osay, 30);
	}

	void ticaretSatisSil (int osay, int bekle) {
		ticaretSatisObjeler[osay] = string.Empty;
		ticaretSatisObjelerSay[osay] = 1;
		// The slot's wait time is saved as now plus bekle minutes. The slots are then refilled and
		// the depot counts recomputed.
		ticaretSatisObjelerSure [osay] = DateTime.Now.AddMinutes (bekle).ToString();
		PlayerPrefs.SetString("ticaretSatis" + osay, string.Empty);
		PlayerPrefs.SetInt("ticaretSatisSay" + osay, 1);
		PlayerPrefs.SetString("ticaretSatisSure" + osay, ticaretSatisObjelerSure [osay]);
		ticaretSatisGuncelle ();
		ticaretSatisListele ();
	}

	void ticaretSatisListele () {
		// For each of the six sale items, counts how many copies the main depot holds.
		for(int i = 0; i < 6; i++){
			int say = 0;
			for(int j = 0; j < ticaretDepoObjeler.Length; j++){
				if(ticaretDepoObjeler[j] == ticaretSatisObjeler[i]){
					say++;
				}
			}
			ticaretSatisObjelerDepodaOlan[i] = say;
		}
	}

	//##############################################
	// Diğer Fonksiyonlar
	//##############################################
	string gorevZamanKalan(string ad){
		if ((string)gorevGet (ad, "tasimazaman") == String.Empty)
			return "bekle";	
		// The end time is the saved start time plus sure, read as minutes.
		return zamanKalan(DateTime.Parse((string)gorevGet (ad, "tasimazaman")).AddMinutes((float)gorevGet (ad, "sure")));
	}

	string tasitKarakterCevir (string tasit) {
		if (tasit == "kamyon") {
			return "sofor";
		} else if (tasit == "gemi") {
			return "kaptan";
		} else {
			return "pilot";
		}
	}

	string karakterTasitCevir (string karakter) {
		if (karakter == "sofor") {
			return "kamyon";
		} else if (karakter == "kaptan") {
			return "gemi";
		} else {
			return "ucak";
		}
	}

	int tasitSayiCevir (string tasit) {
		if (tasit == "kamyon") {
			return 0;
		} else if (tasit == "gemi") {
			return 1;
		} else {
			return 2;
		}
	}

	int sureAnahtar(float sure) {
		// Rounds up: 10 gives 2, 18 gives 2, 0 gives 0.
		return (int)Mathf.Ceil (sure / 9f);
	}
	
	int paraAnahtar(int pr){
		return paraAnahtar ((float)pr);
	}

	int paraAnahtar(float pr){
		// Rounds up per 100: 250 gives 3, 100 gives 1, 0 gives 0.
		return (int)Mathf.Ceil (pr / 100f);
	}

	void objeGosterKarakterIslem () {
		// Calls the two-argument overload with false and an empty string.
		objeGosterKarakterIslem (false, String.Empty);
	}
}
