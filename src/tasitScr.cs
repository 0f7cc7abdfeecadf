/*
 * Moves one player-controlled vehicle of kind kamyon, gemi or ucak each frame and handles its
 * sound, visual effects, damage and destruction. calistirIslem sets hareketDurum to "oyundaOnay",
 * and a Fire1 press that is not on a GUI button then switches it to "oyunda". From then on, Update
 * runs tasitHareket every frame unless the GUI panel is open, and parkIslem resets everything to
 * "dur". Per-frame state such as throttle, height target, water depth and the fault counter is
 * kept in fields between frames. It is shared with genScr, which supplies the sounds, the sea
 * depth and the camera yaw, and with guiScr, which supplies the input deltas and receives fault
 * reports.
 */
using UnityEngine;

public class tasitScr : MonoBehaviour
{
    public enum tasitTur { kamyon, gemi, ucak };
    /// <summary>
    /// Takes three values: "dur" after parking, "oyundaOnay" after starting while waiting for
    /// Fire1, and "oyunda" while tasitHareket runs.
    /// </summary>
    public string hareketDurum = "dur";
    /// <summary>
    /// Steering rotation applied after the camera yaw. It eases toward the input direction and is
    /// reset to identity on parking and while patladi is above zero.
    /// </summary>
    public Quaternion donguHareket = Quaternion.identity;
    genScr genScrD;
    guiScr guiScrD;
    AudioSource tasitSes;
    /// <summary>
    /// x is the idle engine pitch and y is the pitch at full throttle; pitch is interpolated by
    /// |tasitGuc|.
    /// </summary>
    public Vector3 sesParametre;
    /// <summary>
    /// Set to 1 by calistirIslem and to 0 by parkIslem; Update ramps the engine pitch toward idle
    /// or toward zero from it.
    /// </summary>
    float calistirSes;
    /// <summary>
    /// Also scales turning: goreceliHiz gains tasitAgirlik - 0.5, and the trailing body's catch-up
    /// speed is multiplied by it.
    /// </summary>
    public float tasitAgirlik = 1;//ağırlık merkezi için
    bool ucakfrenHavada = false;
    public tasitTur tasitTurSec;
    /// <summary>
    /// Signed throttle: positive moves forward along ileriObj and negative moves backward. The
    /// position advances tasitGuc / 1.5 units per second.
    /// </summary>
    public float tasitGuc;
    public float hasarPuan;
    /// <summary>
    /// Destruction stage: 0 intact, 1 or 2 requested by arizaYap, 101 exploded, 102 sinking; stages
    /// 1 and 2 last only one frame.
    /// </summary>
    public int patladi;
    /// <summary>
    /// Target world height for the vehicle. For ucak it is clamped between ground + 0.01 and 2.
    /// </summary>
    public float tasitYukseklik;
    Quaternion donguYuzey;
    float donguYatma;
    float donguEgilme;
    /// <summary>
    /// Amplitude of the squash wobble after a collision; it halves at each turn of the ping-pong.
    /// </summary>
    float tasitCarptiSinir;
    float tasitCarptiPingPongYon;
    float tasitCarptiPingPongOnce;
    float haritaBakZaman;
    /// <summary>
    /// Last sea depth read under the vehicle. It only changes while the ground ray hits layer 10
    /// with nonzero depth, or on parking a non-gemi. Thresholds 0.2 and 0.6 drive effects and
    /// sinking.
    /// </summary>
    float sudaYuz;
    bool havadaUc, cimdeGit;
    float pervaneDongu;
    Vector3 suzeminOrjinalBoyut;
    bool suarkaYapOnay;
    GameObject enkazObj;
    Quaternion arkaBodyLerp;
    /// <summary>
    /// Rest local positions of lastikler, index-aligned with it, restored by parkIslem.
    /// </summary>
    public Vector3[] lastiklerBasPoz;
    GameObject cimdeGitObj;
    public bool hareketDurdur;
    public Transform ileriObj, anaBody, onBody, arkaBody;
    public Transform[] pervaneler, direksiyonlar;
    public Transform suzemin;
    public Transform[] lastikler;
    Transform collDenetObj;
    /// <summary>
    /// Signed distances along anaBody's z axis from its centre to the layer 12 hull: collArka is
    /// negative, collOn positive. Both are measured in Start.
    /// </summary>
    public float collArka, collOn;
    float denizbatYon;
    /// <summary>
    /// Fault counter. It rises 10 per second while arizaYap is called and decays at the same rate
    /// in frames without a call; it wraps to 0 above 30.
    /// </summary>
    public float arizaTekrarlama;
    bool arizaDevam;
    void Start()
    {
        // Both objects are looked up by name and must exist, or later calls on genScrD and guiScrD
        // fail.
        genScrD = GameObject.Find("kameraMerkez").GetComponent<genScr>();
        guiScrD = GameObject.Find("GUIEkran").GetComponent<guiScr>();
        suzeminOrjinalBoyut = suzemin.localScale;

        lastiklerBasPoz = new Vector3[lastikler.Length];
        int say = 0;
        // Saves wheel rest positions before any frame moves them.
        foreach (Transform bak in lastikler) { lastiklerBasPoz[say] = bak.localPosition; say++; }
        // A gemi shows suzemin fully opaque while not running; calistirIslem hides it.
        if (tasitTurSec == tasitTur.gemi)
        {
            suzemin.gameObject.SetActive(true);
            suzemin.GetComponent<Renderer>().material.SetFloat("_Saydam", 1);
        }
        // Helper child placed at the body centre. It is the rotating origin for the ring of
        // obstacle rays in tasitHareket.
        collDenetObj = new GameObject("collDenet").transform;
        collDenetObj.parent = transform;
        collDenetObj.position = anaBody.position;
        // Runs with yon = -1, then 1. Each ray starts 0.6 behind or ahead of the centre, points
        // back toward it and reaches 0.6 on layer 12. The hit distance becomes collArka (negated)
        // or collOn; on a miss, the field keeps its inspector value.
        for (int yon = -1; yon < 2; yon += 2)
        {
            RaycastHit VurmaYeri;
            int index = 1 << 12;
            if (Physics.Raycast(anaBody.position + anaBody.TransformDirection(0, 0.01f, 0.6f * yon), anaBody.TransformDirection(0, 0.01f, -1 * yon), out VurmaYeri, 0.6f, index))
            {
                if (yon < 0) collArka = -Vector3.Distance(VurmaYeri.point, anaBody.position);
                else collOn = Vector3.Distance(VurmaYeri.point, anaBody.position);
            }
        }
        // The AudioSource must exist; pitch starts at idle.
        tasitSes = (AudioSource)gameObject.GetComponent<AudioSource>();
        tasitSes.pitch = sesParametre.x;
    }
    void Update()
    {
        // While the GUI panel is open, motion freezes but the state stays "oyunda".
        if (hareketDurum == "oyunda" && !guiScrD.panelEkranOnay) tasitHareket();
        else if (hareketDurum == "oyundaOnay" && Input.GetButtonDown("Fire1") && !guiScrD.ButonBasVar) hareketDurum = "oyunda";        
        // Engine pitch ramps up to the idle pitch sesParametre.x after starting, and down to 0
        // after parking, at 1 per second; at 0 the engine sound is turned off.
        if (calistirSes == 1 && tasitSes.pitch < sesParametre.x) tasitSes.pitch = Mathf.Max(0, tasitSes.pitch + Time.deltaTime);
        else if (calistirSes == 0 && tasitSes.pitch > 0) tasitSes.pitch = Mathf.Max(0, tasitSes.pitch - Time.deltaTime);
        else if (tasitSes.pitch <= 0) tasitSes.enabled = false;
        // While the plane is airborne the brake sound is off. On the first grounded frame it is
        // switched on again only if sudaYuz is below 0.2.
        if (havadaUc) { genScrD.ucakfrenSesIslem(false); ucakfrenHavada = true; }
        else if (ucakfrenHavada) { if (sudaYuz < 0.2f) genScrD.ucakfrenSesIslem(true); ucakfrenHavada = false; }
    }
    public void calistirIslem()
    {
        calistirIslem(0.0f);
    }
    /// <summary>
    /// Puts the vehicle into the waiting state, so movement starts only after Fire1. It re-enables
    /// an existing dust object and hides suzemin.
    /// </summary>
    public void calistirIslem(float guc)
    {
        hareketDurum = "oyundaOnay";
        if (cimdeGitObj != null) cimdeGitObj.SetActive(true);
        tasitGuc = guc;
        tasitSes.enabled = true;
        calistirSes = 1;
        suzemin.gameObject.SetActive(false);
        suzemin.GetComponent<Renderer>().material.SetFloat("_Saydam", 0);
    }
    public void parkIslem()
    {
        // Parks in place, keeping the current position and body rotation.
        parkIslem(transform.position, anaBody.eulerAngles);
    }
    /// <summary>
    /// Restores pose, throttle, steering, effects, wheels, destruction stage and sounds so the
    /// vehicle can be started again.
    /// </summary>
    public void parkIslem(Vector3 poz, Vector3 rot)
    {
        hareketDurum = "dur";
        transform.position = poz;
        anaBody.eulerAngles = rot;
        onBody.localEulerAngles = Vector3.zero;
        if (arkaBody != null)
        {
            arkaBody.localEulerAngles = Vector3.zero;
            // Resyncs the trailing rotation so arkaBody does not swing from its old heading on the
            // next start.
            arkaBodyLerp = arkaBody.rotation;
        }
        tasitGuc = 0f;
        donguHareket = Quaternion.identity;
        if (cimdeGitObj != null)
        {
            cimdeGitObj.SetActive(false);
            cimdeGitObj.GetComponent<ParticleSystem>().enableEmission = false;
        }
        suzemin.eulerAngles = new Vector3(0, anaBody.eulerAngles.y, 0);
        suzemin.localScale = suzeminOrjinalBoyut;
        if (tasitTurSec == tasitTur.gemi)
        {
            suzemin.gameObject.SetActive(true);
            suzemin.GetComponent<Renderer>().material.SetFloat("_Saydam", 1);
        }
        else
        {
            suzemin.gameObject.SetActive(false);
            suzemin.GetComponent<Renderer>().material.SetFloat("_Saydam", 0);
            // Only non-gemi vehicles clear the water depth.
            sudaYuz = 0;
        }
        patladi = 0;
        if (enkazObj != null) Destroy(enkazObj);
        anaBody.localPosition = Vector3.zero;
        lastiklerBasPozDon(lastiklerBasPoz);
        guiScrD.arizaEksil = 0;
        calistirSes = 0;
        genScrD.toprakSes.enabled = false;
        genScrD.dalgaSes.enabled = false;
        genScrD.ucakfrenSesIslem(false);
        ucakfrenHavada = false;
    }
    /// <summary>
    /// One frame of driving: throttle target from input, height tracking, terrain and water rules,
    /// obstacle ring, wobble, movement, body rotation, wheels, propellers, wake, dust, destruction,
    /// then fault decay.
    /// </summary>
    void tasitHareket()
    {
        // arizaYap sets this flag again if called this frame; arizaUpdate checks it at the end.
        arizaDevam = false;
        // 0..1 share of 180° between the lagging travel direction and the body heading; 90° of
        // drift gives 0.5.
        float kesmeHesabi = Quaternion.Angle(ileriObj.transform.rotation, anaBody.rotation) / 180;
        float yonlendir;
        // Target throttle comes from input magnitude. With ayarjoistik 0 it is the larger of |x|
        // and |y|, otherwise only |y|.
        if (PlayerPrefs.GetInt("ayarjoistik") == 0) yonlendir = Mathf.Max(Mathf.Abs(guiScrD.tmDeltaOran.x), Mathf.Abs(guiScrD.tmDeltaOran.y));
        else yonlendir = Mathf.Max(0, Mathf.Abs(guiScrD.tmDeltaOran.y));
        // Turning sharply (over 72° of drift) with strong input cuts the target to zero.
        if (yonlendir > 0.4f && kesmeHesabi > 0.4f) yonlendir = 0;
        float ucakMulti = 1;
        // Steering vector with y negated, so negative y means reverse or brake.
        Vector2 carpilanmSayi = new Vector2(guiScrD.tmDeltaOran.x, -guiScrD.tmDeltaOran.y);
        if (tasitTurSec == tasitTur.ucak)
        {
            if (carpilanmSayi.y < 0)
            {//uçak fren yapıyorsa hizi sifira çekecek
                yonlendir = -1.5f;
                // Made positive so the steering heading stays in the forward half.
                carpilanmSayi.y = Mathf.Abs(carpilanmSayi.y);
            }
        }
        else
        {
            if (carpilanmSayi.y < 0)
            {//geri yapacaksa biraz yavaş ve az dön
                yonlendir = -0.3f;
                ucakMulti = 2.5f;
                carpilanmSayi.y = Mathf.Abs(carpilanmSayi.y);
            }
        }
        RaycastHit VurmaYeri;
        int lMsk;
        lMsk = ~(1 << 12 | 1 << 17);//12 ve 17 haricindeki tüm layerlar
        // Ground ray starts 0.2 above the pivot and reaches 10 down.
        if (Physics.Raycast(transform.position + Vector3.up * 0.2f, -Vector3.up, out VurmaYeri, 10, lMsk))
        {
            cimdeGit = false;
            // A hit under 0.12 means the surface is at least 0.08 above the pivot, so the target
            // height is lifted onto it.
            if (VurmaYeri.distance < 0.12f)
            {
                if (!(tasitTurSec == tasitTur.ucak && tasitGuc > 0.8f)) // uçak motorunu a basmadan ilk seferki havalanmada böyle bir duruma izin vermiyordu o yüzden ekledim
                {
                    tasitYukseklik = VurmaYeri.point.y + 0.01f;
                }
            }
            if (tasitTurSec == tasitTur.ucak)
            {
                if (Mathf.Sign(yonlendir) == 1)
                {
                    // Once the plane is warmed up (throttle over 0.8), positive input climbs at
                    // yonlendir / 6 per second; for example, 1 gives about 0.17 per second.
                    if (tasitGuc > 0.8f) tasitYukseklik += yonlendir * Time.deltaTime / 6;
                }//uçak ısınınca, havalanma için yukarı yönlendiriliyor
                // Airborne means more than 0.01 away from the ground point + 0.01.
                havadaUc = Mathf.Abs(transform.position.y - (VurmaYeri.point.y + 0.01f)) > 0.01f;
                if (havadaUc)
                {
                    if (Mathf.Sign(yonlendir) == -1)
                    {
                        // Negative input descends at yonlendir / 5 per second.
                        tasitYukseklik += yonlendir * Time.deltaTime / 5;
                    }
                    yonlendir = Mathf.Max(0.7f, yonlendir);//aşağı düşerken normal bir yere indirince dik bir p pozisyonu alıp rallemek zorunda kalıyordum bunu düzelttim
                    yonlendir = Mathf.Max(-0.002f, yonlendir);//havada iken s yapınca frenleme yapıyordu bunı düzelttim
                    // An exploded plane sinks at 0.5 per second.
                    if (patladi > 0) tasitYukseklik -= Time.deltaTime / 2;
                }
                else
                {
                    yonlendir = Mathf.Max(-0.2f, yonlendir);//yere ini caksa s ye basılma  özgürlüğü veriyorum (yere iniş sadece s tusuna basıp ölürseniz mantıklı adapte olabilmök için)
                    if (tasitGuc > 0 && yonlendir < 0) ucakMulti = 0.4f;//daha iyi iniş yapıyor sanki
                }
                // Keeps the plane between ground + 0.01 and a ceiling of 2.
                tasitYukseklik = Mathf.Max(VurmaYeri.point.y + 0.01f, Mathf.Min(2, tasitYukseklik));
            }
            else
            {
                if (tasitTurSec == tasitTur.kamyon)
                {
                    // kamyon target throttle is scaled by 0.75 on "toprakyol" ground and by 0.3 on
                    // layer 10.
                    if (VurmaYeri.transform.gameObject.tag == "toprakyol") yonlendir *= 0.75f;
                    else if (VurmaYeri.transform.gameObject.layer == 10) yonlendir *= 0.3f;
                }
                // A gemi out of water (depth under 0.2) gets a tenth of the throttle.
                if (tasitTurSec == tasitTur.gemi && sudaYuz < 0.2f) yonlendir *= 0.1f;
                // Caps reverse at -0.2. For example, a kamyon reversing on layer 10 gets -0.2 *
                // 0.3 = -0.06.
                yonlendir = Mathf.Max(-0.2f, yonlendir);
            }
            float denizDerinlik = denizKontrol();
            // On layer 10 and grounded: zero depth means dust and a non-fatal fault; otherwise
            // depth is stored and added to hasarPuan every frame.
            if (VurmaYeri.transform.gameObject.layer == 10 && !havadaUc)
            {
                if (denizDerinlik == 0.0f)
                {
                    cimdeGit = true;
                    arizaYap(0);
                }
                else
                {
                    sudaYuz = denizDerinlik;
                    hasarPuan += sudaYuz;
                }
            }
            // Deep water (over 0.6) requests sinking (kind 2) for a kamyon or a grounded plane,
            // and a stranded gemi requests explosion (kind 1). arizaYap delays either until its
            // counter passes 15.
            if (patladi == 0)
            {
                if (sudaYuz > 0.6f)
                {
                    if (tasitTurSec == tasitTur.kamyon) arizaYap(2);
                    if (tasitTurSec == tasitTur.ucak && !havadaUc) arizaYap(2);
                }
                if (tasitTurSec == tasitTur.gemi && sudaYuz < 0.2f) arizaYap(1);
            }
        }
        else
        {
            tasitYukseklik = VurmaYeri.point.y + 0.01f;
        }
        // A ground vehicle more than 0.12 below the ray origin drops toward the ground at 2 per
        // second; otherwise the height eases toward tasitYukseklik.
        if (tasitTurSec != tasitTur.ucak && VurmaYeri.distance > 0.12f) transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, VurmaYeri.point.y + 0.01f, transform.position.z), Time.deltaTime * 2);
        else transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, tasitYukseklik, transform.position.z), Time.deltaTime * 7);
        if (patladi > 0)
        {
            // A destroyed vehicle coasts to a stop and loses steering.
            tasitGuc = Mathf.Lerp(tasitGuc, 0, Time.deltaTime);
            donguHareket = Quaternion.identity;
        }
        else tasitGuc = Mathf.Lerp(tasitGuc, yonlendir, Time.deltaTime * 0.5f * ucakMulti);
        RaycastHit ColVurmaYeri;
        if (tasitTurSec == tasitTur.ucak) lMsk = -5;
        else lMsk = ~(1 << 9 | 1 << 10);
        float arabalaraCarpti = 0;
        // Nineteen horizontal rays, 20° apart, starting 90° right of the body yaw. aci 0..9 spans
        // right, back and left; aci 9..18 spans left, front and right. Only the half the vehicle
        // moves toward is acted on.
        for (float aci = 0; aci <= 360 / 20; aci++)
        {
            collDenetObj.eulerAngles = new Vector3(0, 90 + anaBody.eulerAngles.y + aci * (360 / 18), 0);
            if (Physics.Raycast(collDenetObj.position, collDenetObj.TransformDirection(0, 0.01f, 1), out ColVurmaYeri, 10, lMsk))
            {
                RaycastHit yerBakYeri;
                int yerMaske = 1 << 12;//yer katmanı
                // A hit counts only if a layer 12 collider lies within 0.02 back along the ray, so
                // only obstacles touching it react.
                if (Physics.Raycast(ColVurmaYeri.point, collDenetObj.TransformDirection(0, -0.01f, -1), out yerBakYeri, 0.02f, yerMaske))
                {
                    if ((tasitGuc > 0 && aci > 9) || (tasitGuc < 0 && aci < 9))
                    {//aracın ilerlediğine göre kontrol
                        // Layer 13 is ignored; layer 11 objects must carry otomobilScr.
                        if (ColVurmaYeri.transform.gameObject.layer == 13) continue;
                        if (ColVurmaYeri.transform.gameObject.layer == 11) ColVurmaYeri.transform.gameObject.GetComponent<otomobilScr>().ondoluyap();

                        // Equals |tasitGuc| * 2; for example, throttle 0.5 gives a wobble of 1.
                        arabalaraCarpti = Mathf.Sign(tasitGuc) * tasitGuc * 2;
                        arizaYap(0, true, "carpisma");
                        if (ColVurmaYeri.transform.gameObject.layer == 11)
                        {
                            // Hitting layer 11 keeps 30% of any throttle above 0.3; any other
                            // obstacle stops the vehicle.
                            if (tasitGuc > 0.3f) tasitGuc *= 0.3f;
                        }
                        else tasitGuc = 0;
                        // An airborne plane that hits something explodes after the fault counter
                        // passes 15.
                        if (tasitTurSec == tasitTur.ucak && patladi == 0 && havadaUc) arizaYap(1);
                    }
                }
            }
        }
        // While driving, this overrides the start ramp in Update. For example, x 0.8, y 1.6 and
        // throttle 0.5 give 1.2.
        tasitSes.pitch = sesParametre.x + (sesParametre.y - sesParametre.x) * Mathf.Abs(tasitGuc);
        //araba çarpma sonrası salınma
        if (arabalaraCarpti > 0.2f) tasitCarptiSinir = arabalaraCarpti;
        if (Mathf.Abs(tasitCarptiSinir) > 0.01f)
        {
            // sarsinti moves between -0.5 and 0.5. Each direction change halves the amplitude, so
            // the wobble dies out and scales reset once it falls under 0.01.
            float sarsinti = Mathf.PingPong(Time.fixedTime * 6, 1) - 0.5f;
            if (Mathf.Sign(sarsinti - tasitCarptiPingPongOnce) != tasitCarptiPingPongYon) tasitCarptiSinir *= 0.5f;
            tasitCarptiPingPongYon = Mathf.Sign(sarsinti - tasitCarptiPingPongOnce);
            tasitCarptiPingPongOnce = sarsinti;
            // Front and rear squash in opposite phase. With amplitude 1 at sarsinti 0.5, the front
            // heads to 1.5 and the rear to 0.5 in x and y.
            float esneme = 1 + sarsinti * tasitCarptiSinir;
            onBody.localScale = Vector3.Lerp(onBody.localScale, new Vector3(esneme, esneme, 1), Time.deltaTime * 20);
            esneme = 1 - sarsinti * tasitCarptiSinir;
            if (arkaBody != null) arkaBody.localScale = Vector3.Lerp(arkaBody.localScale, new Vector3(esneme, esneme, 1), Time.deltaTime * 20);
        }
        else
        {
            onBody.localScale = new Vector3(1, 1, 1);
            if (arkaBody != null) arkaBody.localScale = new Vector3(1, 1, 1);
        }
        // Bleeds throttle by a factor of 1.3 per frame and drops steering input.
        if (hareketDurdur) { tasitGuc /= 1.3f; carpilanmSayi = Vector2.zero; }
        transform.position += ileriObj.transform.TransformDirection(0, 0, Time.deltaTime * tasitGuc / 1.5f);
        // The travel direction follows the body yaw with lag; this lag is what kesmeHesabi
        // measures.
        ileriObj.transform.rotation = Quaternion.Lerp(ileriObj.transform.rotation, Quaternion.Euler(0, anaBody.rotation.eulerAngles.y, 0), Time.deltaTime * 4);
        // Rotation is frozen while sinking, so the sinking tilt below controls the body.
        if (patladi != 102)
        {
            float donHiz = 5;
            float negatifDon = 1;
            // ucak and gemi turn at a tenth of the speed and bank the opposite way.
            if (tasitTurSec == tasitTur.ucak || tasitTurSec == tasitTur.gemi)
            {
                donHiz = 0.5f;
                negatifDon = -1;
            }
            // Turn rate grows with speed plus a weight bonus, so a heavy vehicle still turns when
            // slow. For weight 1 and throttle 0.3 it is 0.8; for a gemi it is then multiplied by
            // 1.
            float goreceliHiz = Mathf.Abs(tasitGuc) + Mathf.Max(0, tasitAgirlik - 0.5f);
            if (tasitTurSec == tasitTur.gemi) goreceliHiz *= (tasitAgirlik - 0.5f) * 2;
            // Input is turned into a heading relative to the camera yaw; with no input it eases
            // back to straight at a third of the turn rate.
            if (carpilanmSayi != Vector2.zero) donguHareket = Quaternion.Lerp(donguHareket, Quaternion.LookRotation(new Vector3(carpilanmSayi.x, 0, carpilanmSayi.y)), Time.deltaTime * donHiz * goreceliHiz);
            else donguHareket = Quaternion.Lerp(donguHareket, Quaternion.identity, Time.deltaTime * (donHiz / 3));
            if (tasitTurSec == tasitTur.ucak)
            {
                float havadaEgilme = guiScrD.tmDeltaOran.y;
                // A plane pitches only when airborne and below the 2 ceiling.
                if (!havadaUc || tasitYukseklik == 2) havadaEgilme = 0;
                donguEgilme = Mathf.Lerp(donguEgilme, havadaEgilme * tasitGuc * 30, Time.deltaTime);
            }
            if (tasitTurSec == tasitTur.ucak)
            {
                // Above 0.15 the plane banks up to 45 * x * throttle; lower, only 10.
                if (tasitYukseklik > 0.15f) donguYatma = Mathf.Lerp(donguYatma, carpilanmSayi.x * 45 * tasitGuc, Time.deltaTime * 2);
                else donguYatma = Mathf.Lerp(donguYatma, carpilanmSayi.x * 10 * tasitGuc, Time.deltaTime * 5);
            }
            else donguYatma = Mathf.Lerp(donguYatma, carpilanmSayi.x * 25 * tasitGuc, Time.deltaTime * donHiz);
            Quaternion quarUp = Quaternion.identity;
            // The body tilts to the ground normal only when the ground hit is within 0.02 of the
            // pivot.
            if (Vector3.Distance(VurmaYeri.point, transform.position) < 0.02f) quarUp = Quaternion.FromToRotation(Vector3.up, VurmaYeri.normal);
            donguYuzey = Quaternion.Lerp(donguYuzey, quarUp, Time.deltaTime);
            Quaternion hedefDonus = donguYuzey;
            // Order matters: surface tilt, then camera yaw with steering, then local pitch and
            // bank.
            hedefDonus *= Quaternion.Euler(0, genScrD.transform.eulerAngles.y, 0) * donguHareket;
            hedefDonus *= Quaternion.Euler(donguEgilme, 0, donguYatma * negatifDon);
            anaBody.rotation = Quaternion.Lerp(anaBody.rotation, hedefDonus, Time.deltaTime * 5);
            if (arkaBody != null)
            {
                // The trailing body follows yaw more slowly at low speed and low weight, then
                // copies anaBody's pitch and roll.
                arkaBodyLerp = Quaternion.Lerp(arkaBodyLerp, Quaternion.Euler(0, anaBody.rotation.eulerAngles.y, 0), Time.deltaTime * (1 + Mathf.Abs(tasitGuc)) * 2 * tasitAgirlik);                    
                arkaBody.transform.rotation = arkaBodyLerp;
                arkaBody.transform.rotation *= Quaternion.Euler(anaBody.rotation.eulerAngles.x, 0, anaBody.rotation.eulerAngles.z);
            }
        }
        foreach (Transform pvn in pervaneler)
        {
            if (pvn != null)
            {
                // pervaneDongu is shared and eased once per propeller, so more propellers converge
                // faster toward yonlendir * 10000 degrees per second.
                pervaneDongu = Mathf.Lerp(pervaneDongu, yonlendir * 10000, Time.deltaTime / 5);
                pvn.eulerAngles += new Vector3(0f, 0, Time.deltaTime * pervaneDongu);
            }
        }
        foreach (Transform dirck in direksiyonlar)
        {
            if (dirck != null)
            {
                // Steering parts turn up to 30°; on a gemi the angle flips when the input y is
                // zero or below.
                float dKat = carpilanmSayi.x;
                if (tasitTurSec == tasitTur.gemi)
                {
                    dKat = carpilanmSayi.x;                    
                    if (guiScrD.tmDeltaOran.y <= 0) dKat = -carpilanmSayi.x;                    
                }
                dirck.localRotation = Quaternion.Lerp(dirck.localRotation, Quaternion.Euler(0, dKat * 30, 0), Time.deltaTime * 10);
            }
        }
        int ndx = 0;
        foreach (Transform lstk in lastikler)
        {
            if (lstk != null)
            {
                RaycastHit bakmaAlani;
                // A wheel snaps to 0.01 above ground found within 0.1 below the body height, with
                // x and z restored to rest. With no hit it stays where it is.
                if (Physics.Raycast(new Vector3(lstk.position.x, anaBody.transform.position.y, lstk.position.z), -Vector3.up, out bakmaAlani, 0.1f))
                {
                    lstk.position = new Vector3(lstk.position.x, bakmaAlani.point.y + 0.01f, lstk.position.z);
                    lstk.localPosition = new Vector3(lastiklerBasPoz[ndx].x, lstk.localPosition.y, lastiklerBasPoz[ndx].z);
                }
            }
            ndx++;
        }
        if (suzemin != null)
        {
            suzemin.rotation = Quaternion.Euler(0, anaBody.rotation.eulerAngles.y, 0);
            if (patladi == 102)
            {
                // While sinking, suzemin spreads by 30 in x and z and fades toward _Saydam 1.
                suzemin.localScale = Vector3.Lerp(suzemin.localScale, suzeminOrjinalBoyut + new Vector3(30, 0, 30), Time.deltaTime / 4);
                suzemin.gameObject.SetActive(true);
                suzemin.GetComponent<Renderer>().material.SetFloat("_Saydam", Mathf.Lerp(suzemin.GetComponent<Renderer>().material.GetFloat("_Saydam"), 1, Time.deltaTime));
            }
            else
            {
                // Otherwise its size follows throttle; reverse shrinks it.
                suzemin.localScale = suzeminOrjinalBoyut + new Vector3(tasitGuc * 10, 0, tasitGuc * 10);
            }
        }

        if (sudaYuz > 0.2f)
        {
            if (Mathf.Abs(yonlendir) > 0f || Mathf.Abs(tasitGuc) > 0.2f)
            {
                if (!havadaUc)
                {
                    // One wake per 0.8 s cycle: spawned in the second half, re-armed in the first.
                    // Speed is at least 5, for example throttle 0.5 and input 0.5 give 15.
                    if (Time.time % 0.8f > 0.4f && suarkaYapOnay)
                    {
                        suarkaYapOnay = false;
                        GameObject suArkaOlsun = (GameObject)Instantiate(Resources.Load("suarka", typeof(GameObject)));
                        suArkaOlsun.transform.position = transform.position + anaBody.TransformDirection(0, 0, 0.1f);
                        suArkaOlsun.transform.rotation = Quaternion.Euler(0, anaBody.rotation.eulerAngles.y, 0);
                        suArkaOlsun.GetComponent<suarkaScr>().hiz = Mathf.Max(5, Mathf.Abs(tasitGuc) * 20 + Mathf.Abs(yonlendir) * 10);
                    }
                    if (Time.time % 0.8f < 0.4f && !suarkaYapOnay) suarkaYapOnay = true;
                    genScrD.dalgaSes.enabled = true;
                    // The wave sound is quieter for a gemi (0.3) than for others (0.6); its pitch
                    // is 1 + 2 |tasitGuc|.
                    if (tasitTurSec == tasitTur.gemi) genScrD.dalgaSes.volume = Mathf.MoveTowards(genScrD.dalgaSes.volume, 0.3f, Time.deltaTime * 2);
                    else genScrD.dalgaSes.volume = Mathf.MoveTowards(genScrD.dalgaSes.volume, 0.6f, Time.deltaTime * 2);
                    genScrD.dalgaSes.pitch = 1 + Mathf.Abs(tasitGuc) * 2;
                }
                else
                {
                    genScrD.dalgaSes.volume = Mathf.MoveTowards(genScrD.dalgaSes.volume, 0, Time.deltaTime * 2);
                    if (genScrD.dalgaSes.volume == 0) genScrD.dalgaSes.enabled = false;
                }
            }
            else
            {
                genScrD.dalgaSes.volume = Mathf.MoveTowards(genScrD.dalgaSes.volume, 0, Time.deltaTime * 2);
                if (genScrD.dalgaSes.volume == 0) genScrD.dalgaSes.enabled = false;
            }
        }
        else
        {
            genScrD.dalgaSes.volume = Mathf.MoveTowards(genScrD.dalgaSes.volume, 0, Time.deltaTime * 2);
            if (genScrD.dalgaSes.volume == 0) genScrD.dalgaSes.enabled = false;
        }
        // Dust runs on layer 10 ground while moving, or whenever a gemi is out of water.
        if (((cimdeGit && (Mathf.Abs(yonlendir) > 0f || Mathf.Abs(tasitGuc) > 0.2f)) || (tasitTurSec == tasitTur.gemi && sudaYuz < 0.2f)))
        {
            if (cimdeGitObj == null)
            {
                // Created lazily once at the hull's rear point and kept; parkIslem only disables
                // it.
                cimdeGitObj = (GameObject)Instantiate(Resources.Load("cimarka", typeof(GameObject)));
                cimdeGitObj.transform.parent = anaBody.transform;
                cimdeGitObj.transform.position = anaBody.transform.position + anaBody.transform.TransformDirection(0, 0, collArka);
            }
            cimdeGitObj.GetComponent<ParticleSystem>().enableEmission = true;
            genScrD.toprakSes.enabled = true;
            genScrD.toprakSes.volume = Mathf.MoveTowards(genScrD.toprakSes.volume, 0.2f, Time.deltaTime * 2);
            genScrD.toprakSes.pitch = 1 + Mathf.Abs(tasitGuc);
        }
        else
        {
            if (cimdeGitObj != null)
            {
                cimdeGitObj.GetComponent<ParticleSystem>().enableEmission = false;
                genScrD.toprakSes.volume = Mathf.MoveTowards(genScrD.toprakSes.volume, 0, Time.deltaTime * 2);
                if (genScrD.toprakSes.volume == 0) genScrD.toprakSes.enabled = false;
            }
        }
        if (patladi == 102)//battı
        {
            // Sinking lowers the body toward y -0.5 at 1/15 per second and tips it toward
            // denizbatYon.
            anaBody.transform.position = Vector3.MoveTowards(anaBody.transform.position, new Vector3(anaBody.transform.position.x, -0.5f, anaBody.transform.position.z), Time.deltaTime / 15);
            anaBody.rotation = Quaternion.Lerp(anaBody.rotation, Quaternion.Euler(denizbatYon, anaBody.rotation.eulerAngles.y, anaBody.rotation.eulerAngles.z), Time.deltaTime / 4);
        }
        // Stages 1 and 2 exist only in this frame because the lines below move them to 101 or 102,
        // so one wreck is spawned.
        if ((patladi == 2 || patladi == 1))
        {
            enkazObj = (GameObject)Instantiate(Resources.Load("patlama_enkaz", typeof(GameObject)));
            enkazObj.transform.position = transform.position + new Vector3(0, 0.01f, 0);
            enkazObj.GetComponent<patlamaScr>().patlayanTasit = gameObject;
        }
        // Stage 2 sinks directly, without the explosion effect.
        if (patladi == 2)
        {
            patladi = 102;
            denizbatYonYap();
            guiScrD.tasitPatladi();
            StartCoroutine(guiScrD.tasitAracSirketeDon(5));
        }
        if (patladi == 1)
        {
            GameObject patlamaSon = (GameObject)Instantiate(Resources.Load("patlama", typeof(GameObject)));
            patlamaSon.transform.position = transform.position + new Vector3(0, 0.01f, 0);
            patladi = 101;
            guiScrD.tasitPatladi();
            StartCoroutine(guiScrD.tasitAracSirketeDon(5));
        }
        // An exploded wreck that reaches deep water starts sinking and tells the wreck.
        if (patladi == 101 && sudaYuz > 0.6f)
        {
            enkazObj.GetComponent<patlamaScr>().patlamaSudaOl = true;
            patladi = 102;
            denizbatYonYap();
        }
        arizaUpdate();
    }
    /// <summary>
    /// Samples depth at the rear and front hull points; a deep end (over 0.6) sets the pitch to -80
    /// or 80. The front is checked last, and if neither end is deep the previous value stays.
    /// </summary>
    void denizbatYonYap()
    {//aşağıdaki mantıkla yaklaşık olarak tekne hangi taraftan devriliyorsa onu hesaplıyordum
        for (int posNe = -1; posNe < 2; posNe += 2)
        {
            float posClr;
            if (posNe == -1) posClr = collArka;
            else posClr = collOn;
            float denizBak = denizKontrol(transform.position + anaBody.TransformDirection(0, 0.1f, posClr));
            if (denizBak > 0.6f) denizbatYon = posNe * 80;
        }
    }
    float denizKontrol()
    {
        return denizKontrol(transform.position);
    }
    float denizKontrol(Vector3 poz)
    {
        float su = genScr.denizKontrol(poz);
        return su;
    }
    /// <summary>
    /// pozlar needs at least as many entries as lastikler.
    /// </summary>
    public void lastiklerBasPozDon(Vector3[] pozlar)
    {
        int ndx = 0;
        foreach (Transform lstk in lastikler) { lstk.localPosition = pozlar[ndx]; ndx++; }
    }
    /// <summary>
    /// Kind 0 only reports faults; it never sets patladi.
    /// </summary>
    void arizaYap(int patlaTur)
    {
        arizaYap(patlaTur, false, "ariza");
    }
    /// <summary>
    /// Does nothing once destroyed. Under continuous calls the counter passes 2 after 0.2 s,
    /// reports a small fault and jumps to 6. After a further 0.9 s it passes 15, and a nonzero kind
    /// then sets patladi and reports 0.2. hemen reports on the first contact when the counter is 0.
    /// </summary>
    void arizaYap(int patlaTur, bool hemen, string arizatur)
    {
        if (patladi == 0)
        {
            if (arizaTekrarlama > 2 || (hemen && arizaTekrarlama == 0))
            {
                if (arizaTekrarlama < 6 && Mathf.Abs(tasitGuc) > 0.2f)
                {
                    guiScrD.arizaEksilIslem(0.01f, arizatur);
                    arizaTekrarlama = 6;
                }
            }
            arizaDevam = true;
            arizaTekrarlama += Time.deltaTime*10;
            if (arizaTekrarlama > 15 && patlaTur != 0)
            {
                if (tasitTurSec == tasitTur.kamyon || tasitTurSec == tasitTur.ucak)
                {
                    patladi = patlaTur;
                }
                else patladi = patlaTur;
                guiScrD.arizaEksilIslem(0.2f, arizatur);
            }
            if (arizaTekrarlama > 30) arizaTekrarlama = 0;
        }
    }
    /// <summary>
    /// Decays the counter at 10 per second in frames without arizaYap, clamps it at 0 and clears
    /// the flag for the next frame.
    /// </summary>
    void arizaUpdate()
    {
        if (!arizaDevam && arizaTekrarlama > 0) arizaTekrarlama -= Time.deltaTime * 10;
        arizaTekrarlama = Mathf.Max(0, arizaTekrarlama);
        arizaDevam = false;
    }
}
