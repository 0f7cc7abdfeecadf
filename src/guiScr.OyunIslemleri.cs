/*
 * Runs the game actions behind this GUI, mostly for the shown vehicle keyed by tasitGosterAd +
 * tasitGosterSay. These actions cover cargo pickup and delivery, wear reduction, parking, failure
 * handling, and buying vehicles, minibuses and regions. Task data is read and written through
 * gorevGet/gorevSet. A task starts with a zero bitirpoz, gets a destination when cargo is loaded,
 * is stamped with bitirzaman while waiting, and is paid out by kazancAlTasitaGit, which then
 * creates the next task. The para, anahtar and level counters change through coroutines that
 * animate flying objects, then apply the net change and save it to PlayerPrefs. Free minibuses are
 * minibusAlinan − minibusKullanilan.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
public partial class guiScr : MonoBehaviour {
    public void mesajEkranAc(string yazi) {
        // Default placement is horizontally centred near the top; the y coordinate is also scaled
        // with ex, not ey.
        mesajEkranAc(yazi, new Vector2(ex(0.5f), ex(0.055f)));
    }
    public void mesajEkranAc(string yazi, Vector2 v) {
        mesajEkranMesaj = yazi;
        // 1.4 is the starting value that the message display reads; tasitParket and bolgeSatinAl
        // set the same three fields directly.
        mesajEkranOran = 1.4f;
        mesajEkranPoz = v;
    }
    /// <summary>
    /// Called per GUI frame. It slides a sign in from above while sinirEkranOnay is set, and slides
    /// it back out when the flag clears. The police siren sound runs for as long as the sign is not
    /// fully hidden.
    /// </summary>
    void sinirEkran() {
        if (sinirEkranOnay == true) {
            // Both directions move at 0.5 units per second, so a full slide between 0.3 and 0
            // takes 0.6 s.
            sinirEkranOran = Mathf.MoveTowards(sinirEkranOran, 0, Time.deltaTime / 2);
        }
        else
        {
            sinirEkranOran = Mathf.MoveTowards(sinirEkranOran, 0.3f, Time.deltaTime / 2);
        }
        // 0.3 is the hidden resting value: the sign is drawn at ey(0.2 − 0.3) = ey(−0.1), above
        // the screen. At 0 it sits at ey(0.2). MoveTowards lands exactly on 0.3, so this equality
        // test does end the siren.
        if (sinirEkranOran != 0.3f) {
            genScrD.polissirenSesIslem(true);
            string nad = "sinirtabela";
            // sinirEkranSay grows by 4 per second, so each band lasts 0.25 s. The sequence is
            // plain, mavi, plain, mavi, plain, kirmizi, repeating every 1.5 s.
            if (sinirEkranSay >= 0 && sinirEkranSay < 1) {
                nad = "sinirtabela";
            }
            else if (sinirEkranSay >= 1 && sinirEkranSay < 2) {
                nad = "sinirtabela_mavi";
            }
            else if (sinirEkranSay >= 2 && sinirEkranSay < 3) {
                nad = "sinirtabela";
            }
            else if (sinirEkranSay >= 3 && sinirEkranSay < 4) {
                nad = "sinirtabela_mavi";
            }
            else if (sinirEkranSay >= 4 && sinirEkranSay < 5) {
                nad = "sinirtabela";
            }
            else if (sinirEkranSay >= 5 && sinirEkranSay < 6) {
                nad = "sinirtabela_kirmizi";
            }
            else {
                // On reaching 6 the counter wraps to 0, and this frame keeps the default
                // "sinirtabela" texture.
                sinirEkranSay = 0;
            }
            tex(TexTur.MerMin, "gui/arayuz/" + nad, ex(0.5f), ey(0.2f - sinirEkranOran), 0, ey(0.4f));
            sinirEkranSay += Time.deltaTime * 4;
        }
        else
        {
            genScrD.polissirenSesIslem(false);
        }
    }
    public void kazancNesneCiz(float x, float y, float boy, float isikDon, string ad) {
        // Rotates the GUI around the item's centre by isikDon degrees, so only the glow behind it
        // spins. The glow is drawn at 1.5× the item size.
        GUIUtility.RotateAroundPivot(isikDon, new Vector2(ex(x), ey(y)));
        tex(TexTur.MerMin, "gui/arayuz/isik", ex(x), ey(y), 0 , ey(boy * 1.5f));
        // Restoring identity keeps the item texture upright. Any GUI.matrix set before this call
        // is dropped as well.
        GUI.matrix = Matrix4x4.identity;
        tex(TexTur.MerMin, ad, ex(x), ey(y), 0, ey(boy));
    }
    public void arizaEksilYap(int asay, float eksilme) {
        // Works only while the stored "derece" is at least the requested reduction; otherwise
        // nothing changes.
        if ((float)tamirGet("derece", tasitGosterAd + tasitGosterSay) >= eksilme) {
            // arizaEksilLerp is reduced by the full amount, but the stored derece moves in 0.2
            // steps. The new value is the next step at or above the lerp. Example: lerp 0.75 minus
            // 0.1 gives 0.65, which falls in the below-0.8 band, so 0.8 is stored. At 0.8 or more
            // the old value is kept.
            arizaEksilLerp -= eksilme;
            float tasitArizaEski = (float)tamirGet("derece", tasitGosterAd + tasitGosterSay);
            if (arizaEksilLerp < 0) {
                tasitArizaEski = 0;
            }
            else if (arizaEksilLerp < 0.2f) {
                tasitArizaEski = 0.2f;
            }
            else if (arizaEksilLerp < 0.4f) {
                tasitArizaEski = 0.4f;
            }
            else if (arizaEksilLerp < 0.6f) {
                tasitArizaEski = 0.6f;
            }
            else if (arizaEksilLerp < 0.8f) {
                tasitArizaEski = 0.8f;
            }
            // Writes only when the step actually changes, avoiding a redundant tamirSet.
            if (tasitArizaEski != (float)tamirGet("derece", tasitGosterAd + tasitGosterSay)) {
                tamirSet("derece", tasitGosterAd + tasitGosterSay, tasitArizaEski);
            }
            guiEkD.islemYap("tasit");
        }
    }
    public void arizaEksilIslem(float eksilme, string arizatur) {
        if ((float)tamirGet("derece", tasitGosterAd + tasitGosterSay) >= eksilme) {
            // The prefab path comes from the caller, and the effect spawns at the current
            // vehicle's position.
            GameObject nesne = Instantiate(Resources.Load(arizatur, typeof(GameObject))) as GameObject;
            nesne.transform.position = genScrD.tasitObj.position;
            arizaEksilYap(0, eksilme);
            // Each reduction lowers the accepted price by 2% of the task's fiyat, floored at 0.
            // Example: fiyat 500 takes 10 off fiyatkabul.
            gorevSet(tasitGosterAd + tasitGosterSay, "fiyatkabul", Mathf.Max(0, (float)gorevGet(tasitGosterAd + tasitGosterSay, "fiyatkabul") - 0.02f * ((int)gorevGet(tasitGosterAd + tasitGosterSay, "fiyat"))));
            guiEkD.islemYap("depo");
        }
        else {
            // When derece is below the requested amount, the vehicle is flagged with patladi = 1
            // instead.
            genScrD.tasitScrD.patladi = 1;
        }
    }
    /// <summary>
    /// Coroutine run after the cargo is accepted. It hides the ground cargo, puts a copy on the
    /// vehicle after 0.5 s, and 2.5 s later creates the delivery destination. It then opens the map
    /// on the task's bitirpoz and switches the bottom map button to "gorevTamam".
    /// </summary>
    public IEnumerator kargoYukleOnay() {
        nesneEkranOnay = true;
        nesneBoy = 0;
        nesneYon = 1;
        // The ground object stays inactive; kargoKasayaYukle clones it and activates only the
        // clone.
        kargoObje.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        kargoKasayaYukle(genScrD.tasitObj, kargoObje);
        yield return new WaitForSeconds(2.5f);
        gorevBitirYerOlustur();
        genScrD.haritaAcIslem(true);
        genScrD.haritaYerGoster = (Vector3)gorevGet(tasitGosterAd + tasitGosterSay, "bitirpoz");
        altButonHarita = "gorevTamam";
        objeGosterAnaIslem();
        iconYonOnay = true;
        ogreticiTiklaVar = true;
    }
    /// <summary>
    /// Finds the "kargo" anchor under the vehicle and places a clone of the cargo there, named
    /// "kargoObj". Without an anchor it returns null and creates nothing. The name lets this method
    /// and kazancAlTasitaGit find and remove the clone later.
    /// </summary>
    GameObject kargoKasayaYukle(Transform tasit, GameObject kargo) {
        Transform kargoKonum = null;
        Transform kargoObjYok = null;
        // Without the includeInactive argument only active descendants are searched. With
        // duplicate names the last match wins.
        foreach (Transform kargoGezgin in tasit.GetComponentsInChildren<Transform>()) {
            if (kargoGezgin.name == "kargo") {
                kargoKonum = kargoGezgin;
            }
            if (kargoGezgin.name == "kargoObj") {
                kargoObjYok = kargoGezgin;
            }
        }
        //Eski kargo varsa yoket
        if (kargoObjYok != null) {
            Destroy(kargoObjYok.gameObject);
        }
        GameObject kargoSon = null;
        if (kargoKonum != null) {
            // The source may be inactive; Instantiate copies that state, so the clone is activated
            // explicitly below.
            kargoSon = Instantiate(kargo);
            // Parenting to the anchor's parent, not the anchor, puts the clone beside the anchor
            // with the same world pose, so it moves with the vehicle.
            kargoSon.transform.parent = kargoKonum.parent;
            kargoSon.transform.position = kargoKonum.position;
            kargoSon.transform.rotation = kargoKonum.rotation;
            kargoSon.name = "kargoObj";
            kargoSon.SetActive(true);
        }
        return kargoSon;
    }
    public void gorevIleri() {
        // A zero bitirpoz means no destination exists yet, so the cargo pickup panel opens.
        // Otherwise the cargo is loaded and the vehicle enters the waiting stage.
        if ((Vector3)gorevGet(tasitGosterAd + tasitGosterSay, "bitirpoz") == Vector3.zero) {
            panelEkranOnay = true;
            miniPanelIslem = "kargo";
            objeGosterAnaIslem(true, ObjeGosterTur.Kargo, kargoObje);
            genScrD.tasitScrD.parkIslem();
        }
        else
        {
            genScrD.tasitScrD.parkIslem();
            // With a free minibus, the highest-numbered visible one is sent along a route to the
            // vehicle. Example: 3 bought and 1 in use sends "minibus2", which minibusDenet keeps
            // active. With none free, waiting starts at once.
            if (minibusAlinan > minibusKullanilan) {
                haritaButonOnay = false;
                genScrD.kamDurumKlit = true;
                ButonKlit = true;
                minibusObjeler["minibus" + (minibusAlinan - minibusKullanilan)].GetComponent<yardimciAracScr>().yolGitBasla(minibusObjeler["minibus" + (minibusAlinan - minibusKullanilan)].GetComponent<yardimciAracScr>().yolGelisBul(genScrD.tasitObj), tasitGosterAd);
            }
            else
            {
                gorevYukleBekleBasla();
            }
        }
        ogreticiTiklaVar = true;
    }
    /// <summary>
    /// Parks the shown vehicle, clears its park pose and selection, and returns the camera via the
    /// map-load coroutine. It opens the "tasitGorev" warning panel and marks the task as waiting.
    /// </summary>
    public void gorevYukleBekleBasla() {
        gorevTasitBekleAyarla(tasitGosterAd + tasitGosterSay);
        girisEfektGorevObj.SetActive(false);
        girisEfektParkObj.SetActive(false);
        genScrD.tasitScrD.parkIslem();
        iconTasitParkPoz = Vector3.zero;
        iconTasitParkRot = Vector3.zero;
        genScrD.tasitObjYap();
        tasitSecIptal();
        StartCoroutine(haritaAcikYukleIslem(new Vector3(32, 0, 40.3f), new Vector3(50, -20, 0)));
        iconEkranAnaOnay = true;
        haritaButonOnay = false;
        genScrD.forkliftScrD.aracPark();
        icerikEkranOnay = true;
        icerikEkranIslem = "uyariPanel";
        genScrD.kamDurumKlit = true;
        panelUyari = true;
        panelIslem = tasitKarakterCevir(tasitGosterAd);
        panelUyariIslem = "tasitGorev";
        gorevSet(tasitGosterAd + tasitGosterSay, "bekle", 1);
        // Stored with the current culture's default format; minibusKullanYap reads it back with
        // DateTime.Parse.
        gorevSet(tasitGosterAd + tasitGosterSay, "bitirzaman", DateTime.Now.ToString());
        // Called after the bitirzaman stamp so that this task can be chosen if a minibus is free.
        minibusKullanYap();
        objeGosterAnaIslem(true, ObjeGosterTur.GorevBekle, tasitGosterAd + tasitGosterSay);
    }
    /// <summary>
    /// Delivery payout coroutine. It removes both cargo objects, parks the vehicle at its stored
    /// pose with a spawn effect, and locks camera and buttons while the counters animate. It then
    /// creates the next task and releases a minibus.
    /// </summary>
    IEnumerator kazancAlTasitaGit() {
        iconEkranAnaOnay = false;
        if (kargoObje != null) {
            Destroy(kargoObje);
        }
        Transform kargoobj = null;
        // Passing true also searches inactive children, because the vehicle's cargo clone may be
        // hidden.
        foreach (Transform obj in tasitObjeler[tasitGosterAd + tasitGosterSay].GetComponentsInChildren<Transform>(true)) {
            if (obj.name == "kargoObj") {
                kargoobj = obj;
            }
        }
        if (kargoobj != null) {
            Destroy(kargoobj.gameObject);
        }
        genScrD.otoKamPoz = tasitObjelerParkPoz[tasitGosterAd + tasitGosterSay];
        tasitObjeler[tasitGosterAd + tasitGosterSay].GetComponent<tasitScr>().parkIslem(tasitObjelerParkPoz[tasitGosterAd + tasitGosterSay], tasitObjelerParkRot[tasitGosterAd + tasitGosterSay]);
        GameObject isinlan = Instantiate(Resources.Load("Isinlan", typeof(GameObject))) as GameObject;
        // The effect sits at ground height 0.05 under the parked position.
        isinlan.transform.position = new Vector3(tasitObjelerParkPoz[tasitGosterAd + tasitGosterSay].x, 0.05f, tasitObjelerParkPoz[tasitGosterAd + tasitGosterSay].z);
        genScrD.kamDurumKlit = true;
        ButonKlit = true;
        // For the vehicle matched to the current level, the para animation runs alongside and the
        // coroutine waits on the 100-point level animation instead.
        if (tasitGosterAd + tasitGosterSay == seviyeGorevTasit) {
            // fiyatkabul is stored as a float and truncated to int here. Example: 249.9 pays 249.
            StartCoroutine(paraIslem((int)(float)gorevGet(tasitGosterAd + tasitGosterSay, "fiyatkabul"), Vector2.zero));
            yield return StartCoroutine(seviyeIslem(100));
        }
        else
        {
            yield return StartCoroutine(paraIslem((int)(float)gorevGet(tasitGosterAd + tasitGosterSay, "fiyatkabul"), Vector2.zero));
        }
        genScrD.kamDurumKlit = false;
        // The next task is created before the minibus is returned; minibusKullanYap(true) may
        // reassign that minibus to another waiting task.
        gorevOlustur(tasitGosterAd, tasitGosterSay);
        minibusKullanYap(true);
        minibusDenet();
        ButonKlit = false;
        iconEkranAnaOnay = true;
        ogreticiTiklaVar = true;
        objeGosterKarakterIslem(true, "sofor");
    }
    public void tasitParket() {
        // Parking is allowed only when the PlayerPrefs "ogretici" value is exactly 100. Otherwise
        // the message below is shown, with the same values that mesajEkranAc uses.
        if (PlayerPrefs.GetInt("ogretici") == 100) {
            iconEkranAnaOnay = true;
            genScrD.tasitObj.GetComponent<tasitScr>().parkIslem(iconTasitParkPoz, iconTasitParkRot);
            iconTasitParkPoz = Vector3.zero;
            iconTasitParkRot = Vector3.zero;
            genScrD.tasitObjYap();
            tasitSecIptal();
            // Sets a fixed camera distance for the return to the overview.
            genScrD.otoKamBoy = - 3;
            haritaButonOnay = false;
            genScrD.haritaAcIslem(false);
            genScrD.forkliftScrD.aracPark();
            ticaretOyunu = false;
            // If the vehicle's depot still holds items, the "tasitDepo" panel opens with that
            // depot listed.
            if (ticaretTasitDepoDoluAdet(tasitGosterAd + tasitGosterSay) > 0) {
                panelEkranOnay = true;
                icerikEkranOnay = true;
                icerikEkranIslem = "uyariPanel";
                panelUyari = true;
                panelUyariIslem = "tasitDepo";
                genScrD.kamDurumKlit = true;
                depoListele(ticaretTasitDepoObje[tasitGosterAd + tasitGosterSay]);
            }
            girisEfektParkObj.SetActive(false);
            girisEfektGorevObj.SetActive(false);
            if (kargoObje != null) {
                Destroy(kargoObje);            
            }
        }
        else
        {
            mesajEkranMesaj = dil.m[secDil + "_simdi_park_edemezsin"];
            mesajEkranOran = 1.4f;
            mesajEkranPoz = new Vector2(ex(0.5f), ex(0.055f));
        }
    }
    /// <summary>
    /// Same return-to-base steps as tasitParket, but delayed by bekle seconds with buttons locked.
    /// The camera stays locked until the map-load coroutine finishes.
    /// </summary>
    public IEnumerator tasitAracSirketeDon(float bekle) {
        ButonKlit = true;
        yield return new WaitForSeconds(bekle);
        ButonKlit = false;
        genScrD.tasitScrD.parkIslem(iconTasitParkPoz, iconTasitParkRot);
        iconTasitParkPoz = Vector3.zero;
        iconTasitParkRot = Vector3.zero;        
        genScrD.tasitObjYap();
        tasitSecIptal();
        ticaretOyunu = false;        
        genScrD.kamDurumKlit = true;
        yield return StartCoroutine(haritaAcikYukleIslem(new Vector3(32, 0, 40.3f), new Vector3(50, -20, 0)));
        genScrD.kamDurumKlit = false;
        iconEkranAnaOnay = true;
        haritaButonOnay = false;
        girisEfektParkObj.SetActive(false);
    }
    public void tasitPatladi() {
        // Below 100 the failure does not penalise: the stored value is set to 48 and derece is
        // restored to full.
        if (PlayerPrefs.GetInt("ogretici") < 100) {
            PlayerPrefs.SetInt("ogretici", 48);
            tamirSet("derece", tasitGosterAd + tasitGosterSay, 1f);
            ogreticiTiklaVar = true;
        }
        else
        {
            if (ticaretOyunu == true) {
                //Ticarette iflas 
                for (int i = 0; i < ticaretTasitDepoObje[tasitGosterAd + tasitGosterSay].Length; i++) {
                     ticaretTasitDepoCikart(tasitGosterAd + tasitGosterSay, ticaretTasitDepoObje[tasitGosterAd + tasitGosterSay][i]);
                }
            }
            else
            {
                //Meslek eldeki işi kaybeder
                gorevSet(tasitGosterAd + tasitGosterSay, "fiyatkabul", 0f);
            }
            guiEkD.islemYap("depo");
        }
    }
    void tasitSatinAl() {
        // Only the next vehicle in order can be bought: with 2 owned, only number 3 qualifies, and
        // only once seviye reaches its required level.
        if (tasitAlinan[tasitGosterAd] + 1 == tasitGosterSay && seviye >= tasitSeviye[tasitGosterAd + tasitGosterSay]) {
            // para is preferred when it covers the price. Otherwise anahtar is spent, at the
            // amount paraAnahtar converts the price to.
            if (para >= tasitDeger[tasitGosterAd + tasitGosterSay] || anahtar >= paraAnahtar(tasitDeger[tasitGosterAd + tasitGosterSay])) {
                if (para >= tasitDeger[tasitGosterAd + tasitGosterSay]) {
                    StartCoroutine(paraIslem(- tasitDeger[tasitGosterAd + tasitGosterSay], Vector2.zero));
                }
                else
                {
                    StartCoroutine(anahtarIslem(- paraAnahtar(tasitDeger[tasitGosterAd + tasitGosterSay]), Vector2.zero));
                }
                // A new vehicle starts at full derece.
                tamirSet("derece", tasitGosterAd + tasitGosterSay, 1f);
                tasitAlinanDenet(tasitGosterAd);
                ekranAcIslem(tasitKarakterCevir(tasitGosterAd), true);
            }
            else
            {
                // Opens the "muhasebeci" screen on its "anahtar" content when neither counter
                // covers the price.
                ekranAcIslem("muhasebeci", true);
                icerikEkranIslem = "anahtar";
                panelUyari = false;
            }
        }
    }
    void tasitAlinanDenet() {
        tasitAlinanDenet(string.Empty);
    }
    /// <summary>
    /// Rebuilds map and vehicle visibility from the owned counts, optionally after incrementing one
    /// type. Everything is first hidden. Then, for each of kamyon, gemi and ucak, the map objects
    /// listed for its count and vehicles 1..count are shown.
    /// </summary>
    void tasitAlinanDenet(string ttur) {
        if (ttur != string.Empty) {
            tasitAlinan[ttur]++;
        }
        foreach (Transform obj in GameObject.Find("HaritaGen/Merkez_Objeler/Degiskenler").transform) {
            obj.gameObject.SetActive(false);
        }
        foreach (Transform obj in GameObject.Find("Tasitlar").transform) {
            obj.gameObject.SetActive(false);
        }
        string[] dizi = new string[] { "kamyon", "gemi", "ucak" };
        for (int i = 0; i < 3; i++) {
            // tasitAlinanObjeler[type] is indexed by the owned count, so it needs an entry for
            // every count from 0 to the maximum.
            for (int k = 0; k < tasitAlinanObjeler[dizi[i]][tasitAlinan[dizi[i]]].Length; k++) {
                string degAd = tasitAlinanObjeler[dizi[i]][tasitAlinan[dizi[i]]][k];
                foreach (Transform obj in GameObject.Find("HaritaGen/Merkez_Objeler/Degiskenler").transform) {
                    if (obj.name == degAd) {
                        obj.gameObject.SetActive(true);
                    }
                }
            }
            for (int j = 1; j <= tasitAlinan[dizi[i]]; j++) {
                tasitObjeler[dizi[i] + j].gameObject.SetActive(true);
            }
            // Saved only after a purchase; the no-argument refresh writes nothing.
            if (ttur != string.Empty) {
                PlayerPrefs.SetInt("tasitalinan" + dizi[i], tasitAlinan[dizi[i]]);
            }
        }
    }
    void minibusKullanYap() {
        minibusKullanYap(false);
    }
    /// <summary>
    /// Assigns a minibus to the waiting task that has waited longest without one, and marks it with
    /// tasimazaman. Without bitir this runs only if a minibus is free, and it uses one up. With
    /// bitir, a returned minibus goes straight to a waiting task if there is one; otherwise the
    /// in-use count drops by one.
    /// </summary>
    void minibusKullanYap(bool bitir) {
        if (minibusAlinan > minibusKullanilan || bitir) {
            string[] dizi = new string[] { "kamyon", "gemi", "ucak" };
            double tzaman = 0;
            string gzaman = string.Empty;
            for (int j = 0; j < 3; j++) {
                // Task slots 1 to 10 of each vehicle type are scanned.
                for (int i = 1; i <= 10; i++) {
                    if ((string)gorevGet(dizi[j] + i, "bitirzaman") != string.Empty) {
                        // Default ToString keeps whole seconds, so a task stamped this instant can
                        // parse back equal to now. The added millisecond keeps its difference
                        // above zero, so the strict > test against the initial 0 can still pick
                        // it.
                        TimeSpan farkZaman = DateTime.Now.AddSeconds(0.001f) - DateTime.Parse((string)gorevGet(dizi[j] + i, "bitirzaman"));
                        if (farkZaman.TotalMinutes > tzaman && (string)gorevGet(dizi[j] + i, "tasimazaman") == string.Empty) {
                            tzaman = farkZaman.TotalMinutes;
                            gzaman = dizi[j] + i;
                        }
                    }
                }
            }
            if (gzaman != string.Empty) {
                gorevSet(gzaman, "tasimazaman", DateTime.Now.ToString());
                if (!bitir) {
                    minibusKullanilan++;
                    PlayerPrefs.SetInt("minibuskullanilan", minibusKullanilan);
                }
            }
            else if (bitir) {
                minibusKullanilan--;
                PlayerPrefs.SetInt("minibuskullanilan", minibusKullanilan);
            }
        }
        minibusDenet();
    }
    void minibusSatinAl() {
        // Purchases stop at 5 minibuses, and the price is indexed by the count already owned.
        if (anahtar >= minibusFiyat[minibusAlinan - 1] && minibusAlinan < 5) {
            // The count is saved after the increment, so a restart keeps the minibus just bought.
            StartCoroutine(anahtarIslem(-minibusFiyat[minibusAlinan - 1], Vector2.zero));
            minibusAlinan++;
            PlayerPrefs.SetInt("minibusalinan", minibusAlinan);
            // A new minibus is immediately given to the longest-waiting task, if any.
            minibusKullanYap();
            minibusDenet();
            icerikEkranOnay = false;
            icerikEkranIslem = string.Empty;
            panelUyari = false;
            genScrD.kamDurumKlit = false;
        }
        else
        {
            ekranAcIslem("muhasebeci", true);
            icerikEkranIslem = "anahtar";
            panelUyari = false;
        }
    }
    void minibusDenet() {
        // Shows minibus1 through minibus(minibusAlinan − minibusKullanilan) after hiding all.
        // Example: 4 bought and 1 in use shows minibus1–3, matching the one gorevIleri dispatches.
        foreach(Transform obj in GameObject.Find("HaritaGen/Merkez_Objeler/minibusler").transform) {
            obj.gameObject.SetActive(false);
        }
        for (int i = 0; i < minibusAlinan; i++) {
            if (i < minibusAlinan - minibusKullanilan) {
                minibusObjeler["minibus" + (i + 1)].gameObject.SetActive(true);
            }
        }
    }
    void bolgeSatinAl() {
        // The next region's price is indexed by bolgeAlinan − 1, and payment follows the same
        // para-then-anahtar rule as tasitSatinAl.
        if (para >= bolgeFiyat[bolgeAlinan - 1] || anahtar >= paraAnahtar(bolgeFiyat[bolgeAlinan - 1])) {
            if (para >= bolgeFiyat[bolgeAlinan - 1]) {
                StartCoroutine(paraIslem(- bolgeFiyat[bolgeAlinan - 1], Vector2.zero));
            }
            else
            {
                StartCoroutine(anahtarIslem(- paraAnahtar(bolgeFiyat[bolgeAlinan - 1]), Vector2.zero));
            }
            bolgeAlinan++;
            PlayerPrefs.SetInt("bolgealinan", bolgeAlinan);
            bolgeAlinanKontrol();
        }
        else if (genScrD.tasitObj == null) {
            ekranAcIslem("muhasebeci", true);
            icerikEkranIslem = "anahtar";
            panelUyari = false;
        }
        else
        {
            mesajEkranMesaj = dil.m[secDil + "_anahtar_yetersiz_sirkete_don"];
            mesajEkranOran = 1.4f;
            mesajEkranPoz = new Vector2(ex(0.8f), ex(0.055f));
        }
    }
    void bolgeAlinanKontrol() {
        // The region overlay texture is chosen by the owned count. Renderer.material gives this
        // renderer its own material instance.
        Texture2D tex = Resources.Load("BolgeHarita/bolge" + bolgeAlinan, typeof(Texture2D)) as Texture2D;
        GameObject bolgeHaritaObj = GameObject.Find("Efektler/bolgeHarita");
        bolgeHaritaObj.GetComponent<Renderer>().material.mainTexture = tex;
    }
    /// <summary>
    /// Level thresholds are 500·n²: 500, 2000, 4500 and so on. seviye is the first n whose
    /// threshold exceeds seviyeOran, and seviyeKalan is the fraction between the previous threshold
    /// and that one. Example: 3000 gives n=3 and (3000−2000)/(4500−2000) = 0.4.
    /// </summary>
    public void seviyeDenet() {
        float hsProgOld = 0;
        float hsProg = 0;
        bool durum = true;
        int say = 1;
        while (durum) {
            // seviyeIslem clamps seviyeOran to 420500 = 500·29². So at the cap n=30 is reached
            // (450000 > 420500) with seviyeKalan 0, and the loop ends.
            hsProgOld = say * 500 * say;
            if (hsProgOld > seviyeOran) {
                seviye = Mathf.Clamp(say, 1, 30);
                seviyeKalan = (seviyeOran - hsProg) / (hsProgOld - hsProg);
                durum = false;
            }
            hsProg = hsProgOld;
            say++;
        }
        // The level-matched vehicle depends on the new seviye, so it is recomputed here.
        seviyeGorevTasitIslem();
        guiEkD.islemYap("seviye");
    }
    /// <summary>
    /// Shows the level-up panel for the lowest level from 2 up to seviye whose reward key is still
    /// 0. Only one level is handled per call, because of the break.
    /// </summary>
    public void seviyeOdulAlinanDenet() {
        for (int i = 2; i <= seviye; i++) {
            if (PlayerPrefs.GetInt("seviyeOdulAlinan" + i) == 0) {
                genScrD.seviyeatladiSesIslem();
                panelEkranOnay = true;
                miniPanelIslem = "seviyeatladi";
                seviyeAtladiGoster = i;                
                genScrD.kamDurumKlit = true;
                iconEkranAnaOnay = false;
                objeGosterAnaIslem(true, ObjeGosterTur.SeviyeAtladi);
                int tamirKamyon = 0;
                int tamirGemi = 0;
                int tamirUcak = 0;                
                // Each tamir value becomes min(6, i) once any vehicle of that type is unlocked at
                // or before level i. seviyeAtladiTasit is the last vehicle unlocked exactly at i,
                // with ucak checked after gemi and kamyon, and later slot numbers winning.
                for (int j = 1; j <= 10; j++) {
                    if (i >= tasitSeviye["kamyon" + j]) {
                        tamirKamyon = Mathf.Min(6, i);
                    }
                    if (i >= tasitSeviye["gemi" + j]) {
                        tamirGemi = Mathf.Min(6, i);
                    }
                    if (i >= tasitSeviye["ucak" + j]) {
                        tamirUcak = Mathf.Min(6, i);
                    }
                    if (i == tasitSeviye["kamyon" + j]) {
                        seviyeAtladiTasit = "kamyon" + j;
                    }
                    if (i == tasitSeviye["gemi" + j]) {
                        seviyeAtladiTasit = "gemi" + j;
                    }
                    if (i == tasitSeviye["ucak" + j]) {
                        seviyeAtladiTasit = "ucak" + j;
                    }
                }
                seviyeAtladiObje = new string[3] { string.Empty, string.Empty, string.Empty};                
                seviyeAtladiObje[0] = "tamirkamyon" + tamirKamyon;
                // Counts one depot slot for the kamyon entry plus one for each non-empty gemi and
                // ucak entry.
                seviyeAtladiGerekliDepoBos = 1;
                if (tamirGemi != 0) {
                    seviyeAtladiObje[1] = "tamirgemi" + tamirGemi;
                    seviyeAtladiGerekliDepoBos += 1;
                }
                if (tamirUcak != 0) {
                    seviyeAtladiObje[2] = "tamirucak" + tamirUcak;
                    seviyeAtladiGerekliDepoBos += 1;
                }
                seviyeAtladiBolge = 0;
                for (int j = 0; j < 5; j++) {
                    if (i == bolgeSeviye[j]) {
                        // Stores the region number as j + 2 when level i unlocks the region at
                        // index j; 0 means no region at this level.
                        seviyeAtladiBolge = j + 2;
                    }
                }
                break;
            }
        }
    }
    /// <summary>
    /// Finds the vehicle whose required level equals the current level, scanning ucak, then gemi,
    /// then kamyon. A later match overwrites an earlier one, so kamyon wins over gemi, and gemi
    /// over ucak. At level 30 or above the result is empty.
    /// </summary>
    void seviyeGorevTasitIslem() {
        string tad = "ucak";
        string tsay = string.Empty;
        if (seviye < 30) {
            for (int j = 1; j <= 10; j++) {
                if (tasitSeviye[tad + j] == seviye) {
                    tsay = tad + j;
                }
                if (j == 10) {
                    if (tad == "ucak") {
                        tad = "gemi";
                        // Resetting j to 0 makes the loop's j++ restart at slot 1 for the next
                        // type.
                        j = 0;
                    }
                    else if (tad == "gemi") {
                        tad = "kamyon";
                        j = 0;
                    }
                }
            }
        }
        seviyeGorevTasit = tsay;
    }
    IEnumerator seviyeIslem(int islem) {
        seviyeIslemToplam += islem;
        // Same bookkeeping as paraIslem, but three stars always spawn. For 100: Toplam +100 and
        // Cikart +33·3 = 99, so the final step adds a net 1 besides the three 33-value stars.
        seviyeIslemCikart += islem / 3 * Mathf.Clamp(islem / 3, 0, 3);
        if (islem > 0) {
            for (int i = 0; i < 3; i++) {
                GameObject nesne = Instantiate(Resources.Load("kazancNesne")) as GameObject;
                nesne.GetComponent<kazancNesneScr>().nesneTur = "yildiz";
                nesne.GetComponent<kazancNesneScr>().degerArtisi = islem / 3;
                yield return new WaitForSeconds(0.3f);
            }
            yield return new WaitForSeconds(2);
        }
        seviyeOran -= seviyeIslemCikart;
        seviyeOran += seviyeIslemToplam;
        // The upper bound equals the level-29 threshold, which keeps seviyeDenet at or below level
        // 30.
        seviyeOran = Mathf.Clamp(seviyeOran, 0, 420500);
        seviyeIslemToplam = 0;
        seviyeIslemCikart = 0;
        PlayerPrefs.SetInt("seviyeoran", seviyeOran);
        seviyeDenet();
        seviyeOdulAlinanDenet();
    }
    /// <summary>
    /// Fields accumulate rather than reset on entry, so overlapping calls are combined and applied
    /// by whichever finishes. Example: 100 adds 100 to Toplam and 33·3 = 99 to Cikart; three
    /// objects carry 33 each, and the final step applies a net +1. For 5, 1 is taken for one
    /// object; for 2, none spawn and 2 is applied in full.
    /// </summary>
    public IEnumerator paraIslem(int islem, Vector2 baspoz) {
        paraIslemToplam += islem;
        // For a negative or small amount islem / 3 clamps to 0, so nothing is pre-subtracted and
        // the whole change is applied at the end.
        paraIslemCikart += islem / 3 * Mathf.Clamp(islem / 3, 0, 3);
        if (islem > 0) {
            for (int i = 0; i < Mathf.Clamp(islem / 3, 0, 3); i++) {
                GameObject nesne = Instantiate(Resources.Load("kazancNesne")) as GameObject;
                nesne.GetComponent<kazancNesneScr>().nesneTur = "para";
                nesne.GetComponent<kazancNesneScr>().degerArtisi = islem / 3;
                if (baspoz != Vector2.zero) {
                    nesne.GetComponent<kazancNesneScr>().basPoz = baspoz;
                }
                yield return new WaitForSeconds(0.3f);
            }
            yield return new WaitForSeconds(2);
        }
        else
        {
            // Spending skips the animation and applies at once, only flagging the display.
            bilgiEkranParaHareket = 2;
        }
        para -= paraIslemCikart;
        para += paraIslemToplam;
        paraIslemToplam = 0;
        paraIslemCikart = 0;
        PlayerPrefs.SetInt("para", para);
        guiEkD.islemYap("para");
    }
    public IEnumerator anahtarIslem(int islem, Vector2 baspoz) {
        anahtarIslemToplam += islem;
        // Uses the same pre-subtract rule as paraIslem: one flying key per whole third, up to
        // three, each adding the islem/3 that is subtracted here.
        anahtarIslemCikart += islem / 3 * Mathf.Clamp(islem / 3, 0, 3);
        if (islem > 0) {
            for (int i = 0; i < Mathf.Clamp(islem / 3, 0, 3); i++) {
                GameObject nesne = Instantiate(Resources.Load("kazancNesne")) as GameObject;
                nesne.GetComponent<kazancNesneScr>().nesneTur = "anahtar";
                nesne.GetComponent<kazancNesneScr>().degerArtisi = islem / 3;
                if (baspoz != Vector2.zero) {
                    nesne.GetComponent<kazancNesneScr>().basPoz = baspoz;
                }
                yield return new WaitForSeconds(0.3f);
            }
            yield return new WaitForSeconds(2);
        }
        else
        {
            bilgiEkranAnahtarHareket = 2;
        }
        anahtar -= anahtarIslemCikart;
        anahtar += anahtarIslemToplam;
        anahtarIslemToplam = 0;
        anahtarIslemCikart = 0;
        PlayerPrefs.SetInt("anahtar", anahtar);
        guiEkD.islemYap("para");
    }
    /// <summary>
    /// Waits oncebekle seconds, then spawns islem objects of type nad, one every 0.3 s. No counter
    /// is changed here.
    /// </summary>
    IEnumerator ozelKazancIslem(int islem, Vector2 baspoz, string nad, float oncebekle) {
        yield return new WaitForSeconds(oncebekle);        
        if (islem > 0) {
            for (int i = 0; i < islem; i++) {
                GameObject nesne = Instantiate(Resources.Load("kazancNesne")) as GameObject;
                nesne.GetComponent<kazancNesneScr>().nesneTur = nad;
                if (baspoz != Vector2.zero) {
                    nesne.GetComponent<kazancNesneScr>().basPoz = baspoz;
                }
                yield return new WaitForSeconds(0.3f);
            }
            yield return new WaitForSeconds(2);
        }
    }
    void gorevCagir(string tad, int tsay) {
        // An empty icon means the slot has no task yet, so a new one is built. Otherwise the cargo
        // object is rebuilt from the stored kargo fields, replacing any previous one.
        if ((string)gorevGet(tad + tsay, "icon") == string.Empty) {
            gorevOlustur(tad, tsay);
        }
        else
        {            
            if (kargoObje != null) {
                Destroy(kargoObje);
            }
            kargoObje = kargoObjeYapici((int)gorevGet(tad + tsay, "kargoTur"), (int)gorevGet(tad + tsay, "kargoSeviye"), (int)gorevGet(tad + tsay, "kargoKalite"), (int)gorevGet(tad + tsay, "kargoHassas"));
            // Raised 0.05 above the stored ground position, and tilted −90° about x on top of the
            // stored rotation.
            kargoObje.transform.position = ((Vector3)gorevGet(tad + tsay, "poz")) + new Vector3(0, 0.05f, 0);
            kargoObje.transform.eulerAngles = ((Vector3)gorevGet(tad + tsay, "rot")) + new Vector3(-90, 0, 0);
        }        
        // The zero test reads the shown vehicle's task, while the positions read slot tad + tsay.
        // The marker goes to the pickup point before loading and to the destination afterwards.
        if ((Vector3)gorevGet(tasitGosterAd + tasitGosterSay, "bitirpoz") == Vector3.zero) {
            girisEfektGorevObj.transform.position = new Vector3(((Vector3)gorevGet(tad + tsay, "poz")).x, 0.05f, ((Vector3)gorevGet(tad + tsay, "poz")).z);
        }
        else
        {
            girisEfektGorevObj.transform.position = new Vector3(((Vector3)gorevGet(tad + tsay, "bitirpoz")).x, 0.05f, ((Vector3)gorevGet(tad + tsay, "bitirpoz")).z);
        }
        girisEfektGorevObj.SetActive(true);
    }
}
