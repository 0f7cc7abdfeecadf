/*
 * Drives a helper vehicle, either a forklift or a minibus, along a four-point route to a cargo
 * object and back to its parking spot. yolGelisBul finds the road nearest the cargo and builds the
 * route, and yolGitBasla places the vehicle at the route's start. Each frame, yolGitDon moves the
 * state in yolGitDurum from git to gitBitti to don and finally to bitti, where aracPark returns
 * the vehicle to the pose saved in Start. Alongside this, genelIslem shows or hides the boat parts
 * while islemTasitTur is "gemi", using a sea test that denizKontrol samples once every 30 frames.
 */
using UnityEngine;

public class yardimciAracScr : MonoBehaviour
{
    genScr genScrD;
    guiScr guiScrD;
    
    public enum YAracTur
    {
        FORK,
        MUNIBUS
    }
    public YAracTur aracTurSec;


    /// <summary>
    /// Movement state. Empty or "bitti" means idle, "git" follows the route forward, "gitBitti"
    /// leaves the route for the cargo, and "don" drives the route backward.
    /// </summary>
    public string yolGitDurum = string.Empty;
    Transform botObj;
    Transform suzemin;
    Transform kepceObj;
    /// <summary>
    /// Route set by yolGitBasla. simdiKavSay is the index of the waypoint reached last.
    /// </summary>
    Transform[] yolGitGuzergah;
    int simdiKavSay;
    Transform hedefObj;
    /// <summary>
    /// Forklift sub-state during gitBitti. It is empty while driving to the cargo and "aracaBirak"
    /// while carrying the cargo to genScrD.tasitObj.
    /// </summary>
    string islemDurum = string.Empty;
    string islemTasitTur;
    Vector3 parkPoz;
    Vector3 parkRot;

    Vector3 botOnceBoy;
    Vector3 suzeminOnceBoy;
    float kepceOnceY;
    /// <summary>
    /// Distance to the cargo measured on the previous frame of the last leg. The starting value of
    /// 999999 makes the first comparison count as getting closer.
    /// </summary>
    float sonYolHedefMesafe = 999999;

    /// <summary>
    /// Frames left before denizKontrol samples the sea again.
    /// </summary>
    int denizKontrolSay;
    float sonDenizKontrol;
    // Use this for initialization
    void Start()
    {
        genScrD = GameObject.Find("kameraMerkez").GetComponent<genScr>();
        guiScrD = GameObject.Find("GUIEkran").GetComponent<guiScr>();
        // The true argument also finds children that start inactive. The vehicle needs children
        // named bot and suzemin, and a forklift also needs one named forklift_kepce.
        Transform[] altObj = gameObject.GetComponentsInChildren<Transform>(true);
        foreach(Transform objAlt in altObj)
        {
            if(objAlt.name == "bot")
            {
                botObj = objAlt;
            }
            else if (objAlt.name == "suzemin")
            {
                suzemin = objAlt;
            }
            else if (aracTurSec == YAracTur.FORK && objAlt.name == "forklift_kepce")
            {
                kepceObj = objAlt;
            }
        }
        // The parking pose and full-size scales are saved here so that aracPark can return to this
        // spot and genelIslem can grow the boat parts back to these sizes.
        parkPoz = transform.position;
        parkRot = transform.eulerAngles;

        botOnceBoy = botObj.localScale;
        suzeminOnceBoy = suzemin.localScale;
        if (aracTurSec == YAracTur.FORK)
        {
            kepceOnceY = kepceObj.localPosition.y;
        }
    }

    // Update is called once per frame
    void Update()
    {
        yolGitDon();
        genelIslem();
    }
    void yolGitDon()
    {
        if (yolGitDurum != string.Empty && yolGitDurum != "bitti")
        {
            // The vehicle keeps moving while it goes forward below the last index, or while it
            // returns and is still more than 0.3 from the first waypoint; otherwise the trip is
            // over and the vehicle parks.
            if (((yolGitDurum == "git" || yolGitDurum == "gitBitti") && simdiKavSay < yolGitGuzergah.Length - 1) || (yolGitDurum == "don" && Vector3.Distance(transform.position, yolGitGuzergah[0].position) > 0.3f))
            {
                transform.position = new Vector3(transform.position.x, 0.013f, transform.position.z);
                int bakmaDeger = 1;
                if (yolGitDurum == "don")
                {
                    bakmaDeger = -1;
                }
                float gitHiz = 10;
                // Speed drops from 10 to 0.5 units per second when the vehicle is within 0.7 of
                // genScrD.tasitObj.
                if (Vector3.Distance(transform.position, genScrD.tasitObj.position) < 0.7f)
                {
                    gitHiz = 0.5f;
                }
                if (yolGitDurum == "gitBitti")
                {
                    if (aracTurSec == YAracTur.FORK)
                    {
                        if (islemDurum == string.Empty)
                        {
                            transform.position = Vector3.MoveTowards(transform.position, hedefObj.position, Time.deltaTime * gitHiz);
                            // The turn is skipped when the vehicle sits exactly on the target,
                            // because LookRotation needs a non-zero direction.
                            if (hedefObj.position - transform.position != Vector3.zero)
                            {
                                transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(hedefObj.position - transform.position), Time.deltaTime * 5);
                            }

                            if (Vector3.Distance(transform.position, hedefObj.position) < 0.1f)
                            {
                                // Pickup: the cargo is parented to the fork, turned -90 degrees
                                // about x relative to the vehicle and held 0.05 ahead along the
                                // fork's local z.
                                hedefObj.transform.parent = kepceObj;
                                hedefObj.transform.rotation = transform.rotation * Quaternion.Euler(-90, 0, 0);
                                hedefObj.transform.localPosition = new Vector3(0, 0, 0.05f);
                                islemDurum = "aracaBirak";
                            }
                        }
                        else if (islemDurum == "aracaBirak")
                        {
                            transform.position = Vector3.MoveTowards(transform.position, genScrD.tasitObj.position, Time.deltaTime * gitHiz);
                            if (genScrD.tasitObj.position - transform.position != Vector3.zero)
                            {
                                transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(genScrD.tasitObj.position - transform.position), Time.deltaTime * 5);
                            }

                            if (Vector3.Distance(transform.position, genScrD.tasitObj.position) < 0.1f)
                            {
                                // Drop-off: moving the index to the last waypoint and switching to
                                // don makes the return run the route backward from its end, facing
                                // the second-to-last point first. kargoYukleOnay then runs as a
                                // coroutine on guiScrD.
                                simdiKavSay = yolGitGuzergah.Length - 1;
                                yolGitDurum = "don";
                                islemDurum = string.Empty;
                                transform.rotation = Quaternion.LookRotation(yolGitGuzergah[simdiKavSay - 1].position - transform.position);
                                StartCoroutine(guiScrD.kargoYukleOnay());
                            }
                        }
                    }
                    else if (aracTurSec == YAracTur.MUNIBUS)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, hedefObj.position, Time.deltaTime * gitHiz);
                        transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(hedefObj.position - transform.position), Time.deltaTime * 5);
                        if (Vector3.Distance(transform.position, hedefObj.position) < 0.15f)
                        {
                            // The minibus ends its trip at the target itself: it parks and
                            // deactivates its own GameObject, which stops its Update.
                            guiScrD.gorevYukleBekleBasla();
                            aracPark();
                            gameObject.SetActive(false);
                        }
                    }
                }
                else
                {
                    // On the last leg, from index 2 to 3 on a four-point route, the vehicle leaves
                    // the route for the cargo once it is within 0.8 of it or stops getting closer.
                    // For example, distances of 3.0, 2.5 and then 2.6 switch the state on the 2.6
                    // frame.
                    if (yolGitDurum == "git" && simdiKavSay == yolGitGuzergah.Length - 2)
                    {
                        if ((Vector3.Distance(transform.position, hedefObj.position) >= sonYolHedefMesafe) || Vector3.Distance(transform.position,hedefObj.position) < 0.8f)
                        {
                            yolGitDurum = "gitBitti";
                        }
                        sonYolHedefMesafe = Vector3.Distance(transform.position, hedefObj.position);
                    }

                    // bakmaDeger selects the next waypoint ahead: +1 going forward and -1 going
                    // backward.
                    transform.position = Vector3.MoveTowards(transform.position, yolGitGuzergah[simdiKavSay + bakmaDeger].position, Time.deltaTime * gitHiz);

                    if (Vector3.Distance(transform.position, yolGitGuzergah[simdiKavSay + bakmaDeger].position) < 0.01f)
                    {
                        // Trace with four points: going forward, the index moves 0, 1, 2 and stays
                        // there, because the last leg ends in gitBitti. Going backward from 3, it
                        // moves to 2 and then 1, and the vehicle then heads for point 0 and parks
                        // once within 0.3.
                        if (yolGitDurum == "git" && simdiKavSay < yolGitGuzergah.Length - 2)
                        {
                            simdiKavSay++;
                            transform.rotation = Quaternion.LookRotation(yolGitGuzergah[simdiKavSay + 1].position - transform.position);
                        }
                        else if (yolGitDurum == "don" && simdiKavSay > 1)
                        {
                            simdiKavSay--;
                            transform.rotation = Quaternion.LookRotation(yolGitGuzergah[simdiKavSay - 1].position - transform.position);
                        }
                    }
                }
                // The height is fixed after each move so that waypoints at other heights do not
                // lift or sink the vehicle.
                transform.position = new Vector3(transform.position.x, 0.035f, transform.position.z);
            }
            else
            {
                aracPark();
            }
        }
    }
    /// <summary>
    /// The route needs at least two points because the vehicle turns toward index 1. tTur is stored
    /// for genelIslem.
    /// </summary>
    public void yolGitBasla(Transform[] gGuzergah, string tTur)
    {
        yolGitGuzergah = gGuzergah;
        simdiKavSay = 0;
        yolGitDurum = "git";
        transform.position = yolGitGuzergah[0].position;
        transform.rotation = Quaternion.LookRotation(yolGitGuzergah[simdiKavSay + 1].position - transform.position);
        islemDurum = string.Empty;
        sonYolHedefMesafe = 999999;
        islemTasitTur = tTur;
    }
    public void aracPark()
    {
        // "bitti" makes yolGitDon do nothing until yolGitBasla is called again.
        yolGitDurum = "bitti";
        transform.position = parkPoz;
        transform.eulerAngles = parkRot;
    }
    /// <summary>
    /// Returns the route that yolGitBasla takes: a far point on a neighbouring road, the joint on
    /// that road, the matching joint on the road nearest the cargo, and that road's other end. This
    /// way the vehicle reaches the cargo's road from a road connected to it.
    /// </summary>
    public Transform[] yolGelisBul(Transform kargoObj)
    {
        hedefObj = kargoObj;
        float enUzun = 0;

        GameObject yollarObj = null;
        foreach (Transform altObj in GameObject.Find("HaritaGen").transform)
        {
            if (altObj.name == "Yollar")
            {
                yollarObj = altObj.gameObject;
            }
        }
        float yolUzunlukFark = 100000000;
        Transform yolBulu = null;
        Transform simdiKavBulu = null;
        Transform onceKavBulu = null;
        bool bekleKavSay;
        float stParca = -1;
        int denemeSay = 0;
        do
        {
            // Each pass picks the yolGenel road whose end points A and B give the smallest detour,
            // dist(cargo,A)+dist(cargo,B)-dist(A,B), which is 0 when the cargo lies on AB.
            // Example: with A at x=0, B at x=4 and the cargo at (2,0,1), the detour is
            // 2.236+2.236-4 = 0.472.
            foreach (Transform yol in yollarObj.GetComponentsInChildren<Transform>(true))
            {
                if (yol.name == "yolGenel")
                {
                    Transform kavOnce = null;
                    Transform kavSimdi = null;
                    foreach (Transform altObj in yol.gameObject.GetComponentsInChildren<Transform>(true))
                    {
                        // Names ending in kav mark road end points. When there are several, the
                        // first becomes kavOnce and the last becomes kavSimdi. The suffix test
                        // reads the final three characters, so names need at least three.
                        char[] tems = altObj.name.ToCharArray();
                        if (tems[tems.Length - 3].ToString() + tems[tems.Length - 2].ToString() + tems[tems.Length - 1].ToString() == "kav")
                        {
                            if (kavOnce == null)
                            {
                                kavOnce = altObj;
                            }
                            else
                            {
                                kavSimdi = altObj;
                            }
                        }
                    }
                    if (kavSimdi != null)
                    {
                        float yolUzunlukStat = Vector3.Distance(kavOnce.position, kavSimdi.position);
                        float yolUzunlukLoad = Vector3.Distance(kargoObj.position, kavOnce.position) + Vector3.Distance(kargoObj.position, kavSimdi.position);
                        // The detour must exceed the previous pass's best (stParca, which is -1 on
                        // the first pass), so each retry takes the next-best road.
                        if ((yolUzunlukLoad - yolUzunlukStat < yolUzunlukFark) && (yolUzunlukLoad - yolUzunlukStat > stParca + 0.00001f))
                        {
                            yolUzunlukFark = yolUzunlukLoad - yolUzunlukStat;
                            yolBulu = yol;
                            simdiKavBulu = kavOnce;
                            onceKavBulu = kavSimdi;
                        }
                    }
                }
            }
            stParca = yolUzunlukFark;
            yolUzunlukFark = 1000000000;
            bekleKavSay = true;
            // The chosen road is kept only if another kav node lies within 0.3 of either of its
            // ends, which means it joins another road. Otherwise the loop retries with the
            // next-best road.
            foreach (Transform kav in yollarObj.GetComponentsInChildren<Transform>(true))
            {
                char[] tems = kav.name.ToCharArray();
                if (tems[tems.Length - 3].ToString() + tems[tems.Length - 2].ToString() + tems[tems.Length - 1].ToString() == "kav")
                {
                    if ((Vector3.Distance(kav.position, simdiKavBulu.position) < 0.3f && !kav.Equals(simdiKavBulu)) || (Vector3.Distance(kav.position, onceKavBulu.position) < 0.3f && !kav.Equals(onceKavBulu)))
                    {
                        bekleKavSay = false;
                    }
                }
            }
            denemeSay++;
            // On the 21st pass the search stops with the latest road and logs a message.
            if (denemeSay > 20)
            {
                Debug.Log("yarida");
                bekleKavSay = false;
            }
        } while (bekleKavSay);

        Transform[] gideceY = new Transform[4];
        // For every joint between the chosen road and another road, each transform under the other
        // node's parent, the parent included, is scored by its distance from the cargo. Because
        // enUzun is shared, the farthest across all joints becomes the start.
        foreach (Transform kav in yollarObj.GetComponentsInChildren<Transform>(true))
        {
            char[] tems = kav.name.ToCharArray();
            if (tems[tems.Length - 3].ToString() + tems[tems.Length - 2].ToString() + tems[tems.Length - 1].ToString() == "kav")
            {
                foreach (Transform altObj in yolBulu.gameObject.GetComponentsInChildren<Transform>(true))
                {
                    char[] temsa = altObj.name.ToCharArray();
                    if (temsa[temsa.Length - 3].ToString() + temsa[temsa.Length - 2].ToString() + temsa[temsa.Length - 1].ToString() == "kav" 
                        && Vector3.Distance(kav.position, altObj.position) < 0.3f && !kav.Equals(altObj))
                    {
                        foreach (Transform tumY in kav.parent.gameObject.GetComponentsInChildren<Transform>(true))
                        {
                            if (!tumY.Equals(kav) && Vector3.Distance(kargoObj.position, tumY.position) > enUzun)
                            {
                                enUzun = Vector3.Distance(kargoObj.position, tumY.position);
                                gideceY[0] = tumY;
                                gideceY[1] = kav;
                                gideceY[2] = altObj;
                                // The last point is the end of the chosen road that is not the
                                // joint being used.
                                if (!altObj.Equals(simdiKavBulu))
                                {
                                    gideceY[3] = simdiKavBulu;
                                }
                                else
                                {
                                    gideceY[3] = onceKavBulu;
                                }
                            }
                        }
                    }
                }
            }
        }
        return gideceY;
    }
    void genelIslem()
    {
        bool denizeGiriyor = false;
        // Any positive value from the sea test counts as being at sea.
        if (denizKontrol() > 0)
        {
            denizeGiriyor = true;
        }
        else
        {
            denizeGiriyor = false;
        }
        // The boat parts are used only for the "gemi" type. For any other type they are collapsed
        // and hidden at once.
        if (islemTasitTur == "gemi")
        {
            if (denizeGiriyor)
            {
                botObj.gameObject.SetActive(true);
                suzemin.gameObject.SetActive(true);
                // At sea, the hull and suzemin grow back toward their Start sizes, with the hull
                // at twice the rate, and the fork rises toward 0.0368.
                botObj.localScale = Vector3.Lerp(botObj.localScale, botOnceBoy, Time.deltaTime * 4);
                suzemin.localScale = Vector3.Lerp(suzemin.localScale, suzeminOnceBoy, Time.deltaTime * 2);
                if (aracTurSec == YAracTur.FORK)
                {
                    kepceObj.localPosition = Vector3.Lerp(kepceObj.localPosition, new Vector3(kepceObj.localPosition.x, 0.0368f, kepceObj.localPosition.z), Time.deltaTime * 2);
                }
            }
            else
            {
                botObj.localScale = Vector3.Lerp(botObj.localScale, Vector3.zero, Time.deltaTime * 4);
                suzemin.localScale = Vector3.Lerp(suzemin.localScale, Vector3.zero, Time.deltaTime * 2);
                if (aracTurSec == YAracTur.FORK)
                {
                    kepceObj.localPosition = Vector3.Lerp(kepceObj.localPosition, new Vector3(kepceObj.localPosition.x, kepceOnceY, kepceObj.localPosition.z), Time.deltaTime * 2);
                }

                // Lerp with Time.deltaTime times a rate eases toward zero without ever reaching
                // it, so the parts are hidden once the x scale falls below 0.01.
                if (suzemin.localScale.x < 0.01f)
                {
                    botObj.gameObject.SetActive(false);
                    suzemin.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (aracTurSec == YAracTur.FORK)
            {
                kepceObj.localPosition = new Vector3(kepceObj.localPosition.x, kepceOnceY, kepceObj.localPosition.z);
            }
            botObj.localScale = Vector3.zero;
            suzemin.localScale = Vector3.zero;
            suzemin.gameObject.SetActive(false);
            botObj.gameObject.SetActive(false);
        }
    }
    float denizKontrol()
    {
        // Caches genScr.denizKontrol. The first call samples the sea, then the counter runs down
        // from 29, so samples fall on calls 1, 31, 61 and so on, with one call per frame from
        // Update.
        if (denizKontrolSay <= 0)
        {
            denizKontrolSay = 30;
            float denizY = genScr.denizKontrol(transform.position);
            sonDenizKontrol = denizY;
        }
        denizKontrolSay--;
        return sonDenizKontrol;
    }
}
