/*
 * Draws the immediate-mode GUI for the side character panel, the top info bars (money, keys,
 * level, vehicle degree, depot) and their buttons, the vehicle selection flow, an object reveal
 * effect and a fading message balloon. Shared string fields act as state switches: a non-empty
 * miniPanelIslem hands the side panel to miniPanelEkran and hides its buttons, panelIslem picks
 * the character text, and bilgiEkranIslem switches the top bars between the normal and "tasit"
 * layouts. panelEkranOran is animated in panelEkran and read by panelEkranButonlar and bilgiEkran,
 * so panelEkran should run first in a frame for them to see the current value. The vehicle flow
 * runs through altButonHarita: tasitSecIslem sets "yapilacakSec", choosing cargo or trade moves it
 * to "gorevTamam", and the confirm button or tasitSecIptal clears it. Each clickable element is
 * drawn first and then tested with ButonYap.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System;

public partial class guiScr : MonoBehaviour
{

    /// <summary>
    /// Draws the flag for language code d at a horizontal offset taken from bayrakKay, with a
    /// selection overlay when d equals secDil. bayrakKay grows by 0.075 on each call, so
    /// consecutive calls lay the flags out in a row at offsets 0, 0.075, 0.15 and so on. The row
    /// starts in the same place every frame only if bayrakKay is reset before the first call.
    /// </summary>
    void bayrakButon(string d)
    {
        tex(TexTur.MerMin, "gui/Bayraklar/bayrak_" + d, ex(0.5f) + ey(bayrakKay), ey(0.76f), 0, ey(0.07f));
        if (secDil == d)
        {
            tex(TexTur.MerMin, "gui/Bayraklar/bayrak_sec", ex(0.5f) + ey(bayrakKay), ey(0.76f), 0, ey(0.07f));
        }
        if (ButonYap())
        {
            // Only these five codes are saved on click, so any other code still gets a drawn flag
            // but cannot be selected.
            if(d == "en" || d == "tr" || d == "fr" || d == "de" || d == "es")
            {
                PlayerPrefs.SetString("secilendil", d);
                // secDil is read back from PlayerPrefs right after the write, so it ends up equal
                // to d.
                secDil = PlayerPrefs.GetString("secilendil");
            }
        }

        bayrakKay += 0.075f;
    }

    /// <summary>
    /// Animates the side panel and picks its description text, unless a mini panel is active. In
    /// that case the mini panel is drawn instead.
    /// </summary>
    void panelEkran()
    {
        if (miniPanelIslem == string.Empty)
        {
            if (panelEkranOnay && !panelUyari)
            {
                // Moves at 1.2 per second, so going from fully closed to fully open takes about
                // 0.83 seconds.
                panelEkranOran = Mathf.MoveTowards(panelEkranOran, 1, Time.deltaTime * 1.2f);
            }
            else
            {
                panelEkranOran = Mathf.MoveTowards(panelEkranOran, 0, Time.deltaTime * 1.2f);
            }
            if (panelEkranOran != 0)
            {
                // Maps the first 70% of panelEkranOran onto a slide factor that runs from 1
                // (hidden) to 0 (in place). For example, an oran of 0.35 gives 1 - 0.5 = 0.5, and
                // any oran of 0.7 or more gives 0.
                float panel = (1 - Mathf.Clamp(panelEkranOran,0,0.7f)*(1/0.7f));
                tex("gui/arayuz/sol_panel",ex(-0.51f * panel),0,0,ey(0.45f));
                // rm copies onRect before the character image is drawn, and the text at the end of
                // this block takes its x and width from that copy.
                Rect rm = onRect;
                tex(TexTur.MerMin, "objeGosterKarakter", ey(0.19f - panel), ey(0.8f), 0, ey(0.92f));
                
                // For the three vehicle characters the text is chosen in this order: not yet
                // bought, then repair needed (content open and degree below 0.6), then blue star,
                // then a random line. The blue star case applies when seviyeGorevTasit starts with
                // the letter paired with the character: 'k' for sofor, 'g' for kaptan, 'u' for
                // pilot.
                if (panelIslem == "sofor" || panelIslem == "kaptan" || panelIslem == "pilot")
                {
                    // A count of 0 in tasitAlinan for this character's vehicle type selects the
                    // buy text.
                    if (tasitAlinan[karakterTasitCevir(panelIslem)] == 0)
                    {
                        panelAciklama = dil.k[secDil + "_tasit_satin_al_" + panelIslem];
                    }
                    else if (icerikEkranOnay && (float)tamirGet("derece", tasitGosterAd+tasitGosterSay) < 0.6f)
                    {
                        panelAciklama = dil.k[secDil + "_tasit_tamir_gerekli"];
                    }
                    else if (seviyeGorevTasit != string.Empty && ((panelIslem == "sofor" && seviyeGorevTasit[0] == 'k') ||
                        (panelIslem == "kaptan" && seviyeGorevTasit[0] == 'g') ||
                        (panelIslem == "pilot" && seviyeGorevTasit[0] == 'u')))
                    {
                        panelAciklama = dil.k[secDil + "_tasit_mavi_yildiz"];
                    }
                    else
                    {
                        panelAciklama = dil.k[secDil + "_tasit_" + panelAciklamaRandom];
                    }
                }
                else if (panelIslem == "muhasebeci")
                {
                    panelAciklama = dil.k[secDil + "_muhasebeci_" + panelAciklamaRandom];
                }
                else if (panelIslem == "sismanusta")
                {
                    panelAciklama = dil.k[secDil + "_sismanusta_" + panelAciklamaRandom];
                }
                else if (panelIslem == "tasiyici")
                {
                    panelAciklama = dil.k[secDil + "_tasiyici_" + panelAciklamaRandom];
                }
                else if (panelIslem == "depocu")
                {
                    // For depocu, only values 1 and 2 of panelAciklamaRandom are format strings
                    // filled with panelAciklamaEk; the others are used as they are. When
                    // panelIslem matches none of these branches, panelAciklama keeps its previous
                    // value.
                    if (panelAciklamaRandom == 1 || panelAciklamaRandom == 2)
                    {
                        panelAciklama = string.Format(dil.k[secDil + "_depocu_" + panelAciklamaRandom], panelAciklamaEk);
                    }
                    else
                    {
                        panelAciklama = dil.k[secDil + "_depocu_" + panelAciklamaRandom];
                    }
                }
                // The text rect is shifted by the same slide factor as the panel, so the text
                // moves together with the panel.
                yaz(panelAciklama, new Rect(rm.x - ey(-0.01f + panel), ey(0.015f), rm.width - ey(0.06f), rm.width - ey(0.06f)), ey(1) / 2000, YazRenk.Gri);
            }
        }
        else
        {
            miniPanelEkran();
        }
    }

    /// <summary>
    /// Draws two groups of buttons: the bottom map buttons driven by altButonHarita, and the side
    /// panel buttons that appear while panelEkranOran is above 0. Nothing is drawn while a mini
    /// panel is open.
    /// </summary>
    void panelEkranButonlar()
    {
        if (miniPanelIslem == string.Empty)
        {
            if (altButonHarita != string.Empty)
            {
                // This Lerp eases toward 1 without ever reaching it exactly. The button y is (1 -
                // anim) * 0.2 + 0.9, so the button slides up from 1.1 toward 0.9; at anim 0.5 it
                // sits at 1.0.
                altButonHaritaAnim = Mathf.Lerp(altButonHaritaAnim,1,Time.deltaTime*5);
                if (altButonHarita == "gorevTamam")
                {
                    panelButon(dil.b[secDil + "_tamam"], YazRenk.KoyuYesil, new Vector2(ex(0.5f), ey((1 - altButonHaritaAnim) * 0.2f + 0.9f)));
                    if (ButonYap())
                    {
                        genScrD.tikSesIslem();
                        genScrD.haritaAcIslem(false);
                        genScrD.haritaYerGoster = Vector3.zero;
                        // Sets the yaw to the vehicle body's and then tilts 50 degrees about X.
                        // Because the pitch quaternion is multiplied on the right, the tilt is
                        // applied in the already yawed frame.
                        genScrD.transform.rotation = Quaternion.Euler(0, genScrD.tasitScrD.anaBody.transform.eulerAngles.y, 0) * Quaternion.Euler(50, 0, 0);
                        // Clearing altButonHarita ends the map flow, and restoring haritaButonOnay
                        // lets bilgiEkran show the map toggle again.
                        altButonHarita = string.Empty;
                        haritaButonOnay = true;
                        genScrD.tasitScrD.calistirIslem();
                        ButonKlit = false;
                        genScrD.otoKamBoy = 0;
                        genScrD.panelSesIslem(false);
                        ogreticiTiklaVar = true;
                    }
                }
                else if (altButonHarita == "yapilacakSec")
                {
                    // Offers the choice between cargo (kargo) and trade (ticaret) for the vehicle
                    // that tasitSecIslem selected.
                    tex(TexTur.MerMin, "objeGosterAna", ex(0.5f), ey(0.3f), ex(0.6f), ey(0.6f));

                    tex(TexTur.MerMin, "gui/iconlar/dikbuyuk_kargo", ex(0.38f), ey(altButonHaritaAnim / 2 + 0.1f), 0, ey(0.35f));
                    yaz(dil.b[secDil + "_kargo"], new Rect(onRect.x, onRect.y + ey(0.26f), onRect.width, onRect.height - ey(0.26f)), ey(1) / 1500, YazRenk.GriMavi, YazRenk.Beyaz);
                    if (ButonYap())
                    {
                        genScrD.tikSesIslem();
                        // Cargo: spawns the vehicle, places the parking effect at the park
                        // position just above the ground, loads the task with gorevCagir, opens
                        // the map and moves on to the "gorevTamam" step.
                        genScrD.tasitObjYap(tasitObjeler[tasitGosterAd + tasitGosterSay]);
                        iconTasitParkRot = tasitObjelerParkRot[tasitGosterAd + tasitGosterSay];
                        iconTasitParkPoz = tasitObjelerParkPoz[tasitGosterAd + tasitGosterSay];
                        girisEfektParkObj.transform.position = new Vector3(iconTasitParkPoz.x, 0.05f, iconTasitParkPoz.z);
                        girisEfektParkObj.GetComponent<girisEfektScr>().girildi = true;
                        girisEfektParkObj.SetActive(true);
                        gorevCagir(tasitGosterAd,tasitGosterSay);
                        genScrD.haritaAcIslem(true);
                        // A bitirpoz equal to Vector3.zero counts as unset, so the map points at
                        // the task's start position; otherwise it points at the end position.
                        if ((Vector3)gorevGet(tasitGosterAd + tasitGosterSay, "bitirpoz") == Vector3.zero)
                        {
                            genScrD.haritaYerGoster = (Vector3)gorevGet(tasitGosterAd + tasitGosterSay, "poz");
                        }
                        else
                        {
                            genScrD.haritaYerGoster = (Vector3)gorevGet(tasitGosterAd + tasitGosterSay, "bitirpoz");
                        }
                        altButonHarita = "gorevTamam";
                        haritaButonOnay = false;
                        ekranAcIslem(string.Empty, false, tasitGosterAd, tasitGosterSay);
                        iconEkranAnaOnay = false;
                        genScrD.panelSesIslem(true);
                        ogreticiTiklaVar = true;
                        guiEkD.islemYap("depo");
                    }
                    // Marks the cargo option with a blue star when this vehicle is the one named
                    // by seviyeGorevTasit.
                    if (tasitGosterAd + tasitGosterSay == seviyeGorevTasit)
                    {
                        tex(TexTur.MerMin, "gui/iconlar/ana_yildizmavi", ex(0.38f) + ey(0.12f), ey(altButonHaritaAnim / 2 - 0.05f), 0, ey(0.1f));
                    }
                    tex(TexTur.MerMin, "gui/iconlar/dikbuyuk_ticaret", ex(0.62f), ey(altButonHaritaAnim / 2 + 0.1f), 0, ey(0.35f));
                    yaz(dil.b[secDil + "_ticaret"], new Rect(onRect.x, onRect.y + ey(0.26f), onRect.width, onRect.height - ey(0.26f)), ey(1) / 1500, YazRenk.GriMavi, YazRenk.Beyaz);
                    if (ButonYap())
                    {
                        // Trade repeats the cargo setup, except that it loads no task and sets no
                        // map target. It also sets ticaretOyunu, which bilgiEkranDepoEK reads to
                        // show the depot fill, and sets otoKamBoy to -50.
                        genScrD.tikSesIslem();
                        genScrD.tasitObjYap(tasitObjeler[tasitGosterAd + tasitGosterSay]);
                        iconTasitParkRot = tasitObjelerParkRot[tasitGosterAd + tasitGosterSay];
                        iconTasitParkPoz = tasitObjelerParkPoz[tasitGosterAd + tasitGosterSay];
                        girisEfektParkObj.transform.position = new Vector3(iconTasitParkPoz.x, 0.05f, iconTasitParkPoz.z);
                        girisEfektParkObj.GetComponent<girisEfektScr>().girildi = true;
                        girisEfektParkObj.SetActive(true);
                        genScrD.haritaAcIslem(true);
                        altButonHarita = "gorevTamam";
                        haritaButonOnay = false;
                        ekranAcIslem(string.Empty, false, tasitGosterAd, tasitGosterSay);
                        iconEkranAnaOnay = false;
                        ticaretOyunu = true;
                        genScrD.otoKamBoy = -50;
                        genScrD.panelSesIslem(true);
                        guiEkD.islemYap("depo");
                    }
                    

                    panelButon(dil.b[secDil + "_geri"], YazRenk.KoyuMavi, new Vector2(ex(0.5f), ey((1 - altButonHaritaAnim) * 0.2f + 0.9f)));
                    if (ButonYap())
                    {
                        genScrD.tikSesIslem();
                        // Back undoes the selection through tasitSecIptal, which also closes the
                        // map.
                        tasitSecIptal();
                        genScrD.panelSesIslem(false);
                    }
                }
            }
            else
            {
                // Resetting the animation makes the map buttons slide in from below again the next
                // time they appear.
                altButonHaritaAnim = 0;
            }
            

            if (panelEkranOran != 0)
            {
                // ykr is the same slide factor as in panelEkran. It is passed as the extra y
                // offset, so these buttons drop off screen as the panel closes.
                float ykr = (1 - Mathf.Clamp(panelEkranOran, 0, 0.7f) * (1 / 0.7f));
                bool panelEk=true;
                // panelEkKay is the horizontal slot of the back button. It becomes -0.14 whenever
                // another button takes the +0.14 slot, so the two sit side by side; otherwise the
                // back button stays centred.
                float panelEkKay=0;
                if (panelIslem == "muhasebeci")
                {
                    if(icerikEkranIslem=="tasit")
                    {
                        // tasitAlinan[ad] + 1 <= tasitGosterSay means this vehicle index is not
                        // owned yet. Buying is offered only for the next index in order, and only
                        // if seviye reaches tasitSeviye. For example, with 2 owned, index 3 can be
                        // bought at a high enough level, while index 4 shows no buy button. An
                        // index at or below the owned count gets the "git" button instead.
                        if (tasitAlinan[tasitGosterAd] + 1 <= tasitGosterSay)
                        {
                            if (tasitAlinan[tasitGosterAd] + 1 == tasitGosterSay && seviye >= tasitSeviye[tasitGosterAd + tasitGosterSay])
                            {
                                panelButon(dil.b[secDil + "_satinal"], YazRenk.KoyuYesil, ykr, 0.14f);
                                if (ButonYap())
                                {
                                    genScrD.tikSesIslem();
                                    // No purchase happens here; the click only switches to the
                                    // "tasit" warning panel.
                                    icerikEkranIslem = "uyariPanel";
                                    panelUyariIslem = "tasit";
                                    panelUyari = true;
                                    ogreticiTiklaVar = true;
                                }
                                panelEkKay = -0.14f;
                            }
                        }
                        else
                        {
                            panelButon(dil.b[secDil + "_git"], YazRenk.KoyuYesil, ykr, 0.14f);
                            if (ButonYap())
                            {
                                genScrD.tikSesIslem();
                                // After tasitSecIslem, the camera target is set to a fixed world
                                // position that depends on the vehicle's character type.
                                tasitSecIslem();

                                if (tasitKarakterCevir(tasitGosterAd) == "sofor")
                                {
                                    genScrD.otoKamPoz = new Vector3(32.1479f, 0, 40.84073f);
                                }
                                else if(tasitKarakterCevir(tasitGosterAd) == "kaptan")
                                {
                                    genScrD.otoKamPoz = new Vector3(35.17631f, 0, 39.50584f);
                                }
                                else if(tasitKarakterCevir(tasitGosterAd) == "pilot")
                                {
                                    genScrD.otoKamPoz = new Vector3(31.04461f, 0, 38.78639f);
                                }
                                

                            }
                            panelEkKay = -0.14f;
                        }
                    }
                    else if(icerikEkranIslem=="anahtar"&&promosyonKodu!=dil.m[secDil + "_promosyon_kodu"] && promosyonKodu != string.Empty)
                    {
                        panelButon(dil.b[secDil + "_gonder"], YazRenk.KoyuYesil, ykr, 0.14f);
                        if (ButonYap())
                        {
                            genScrD.tikSesIslem();
                            // Codes are sent to one of three places. "deletegamedata" opens a mini
                            // panel. The special codes go to ozelIzinIslem with the full code.
                            // Everything else goes to promosyonKontrol.
                            if (promosyonKodu == "deletegamedata")
                            {
                                panelEkranOnay = true;
                                miniPanelIslem = "deletegamedata";
                                genScrD.kamDurumKlit = true;
                            }
                            else if (promosyonKodu == "oyunyukselt" || promosyonKodu == "kameradon" ||
                                Regex.Replace(promosyonKodu, "[0-9]", string.Empty) == "para" ||
                                Regex.Replace(promosyonKodu, "[0-9]", string.Empty) == "anahtar" ||
                                Regex.Replace(promosyonKodu, "[0-9]", string.Empty) == "seviye" ||
                                Regex.Replace(promosyonKodu, "[0-9]", string.Empty) == "seviyepuan")
                            {
                                StartCoroutine(ozelIzinIslem(promosyonKodu));
                            }
                            else
                            {
                                StartCoroutine(promosyonKontrol());
                            }
                        }
                        panelEkKay = -0.14f;
                    }
                }
                else if(panelIslem == "tasiyici" && !icerikEkranOnay)
                {
                    // For tasiyici with the content closed, the back button moves left even though
                    // no second button is drawn.
                    panelEkKay = -0.14f;
                }

                if (panelIslem != string.Empty && panelEk)
                {
                    panelButon(dil.b[secDil+"_geri"], YazRenk.KoyuMavi, ykr, panelEkKay);
                    if (ButonYap())
                    {
                        genScrD.tikSesIslem();
                        // The panel sound is switched off only for these three characters before
                        // the screen changes.
                        if (panelIslem == "muhasebeci" || panelIslem == "sismanusta" || panelIslem=="depocu")
                        {
                            genScrD.panelSesIslem(false);
                        }
                        ekranAcIslem();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Places a button at a horizontal slot (yatay) and a vertical offset (ek) from the 0.9
    /// baseline. A positive ek, such as the slide factor, pushes the button downward.
    /// </summary>
    void panelButon(string ad, YazRenk renk, float ek, float yatay)
    {
        panelButon(ad, renk, new Vector2(ey(0.25f) + ex(0.5f) + ey(yatay), ey(0.9f + ek)));
    }
    void panelButon(string ad, YazRenk renk, Vector2 poz)
    {
        // Only KoyuYesil and KoyuMavi map to a button texture, and they are the only colours the
        // callers in this document pass.
        string renkstr = string.Empty;
        if(renk == YazRenk.KoyuYesil)
        {
            renkstr = "yesil";
        }
        if(renk==YazRenk.KoyuMavi)
        {
            renkstr = "mavi";
        }
        tex(TexTur.MerMin, "gui/iconlar/but_" + renkstr, poz.x, poz.y, 0, ey(0.25f));

        // Longer labels get a larger divisor, which makes the text smaller. Up to 10 characters
        // use 1500, 11 use 1800, 12 or 13 use 2000, and 14 or more use 2200.
        float yaziBolen = 1500;
        if (ad.Length > 13)
        {
            yaziBolen = 2200;
        }
        else if (ad.Length > 11)
        {
            yaziBolen = 2000;
        }
        else if (ad.Length > 10)
        {
            yaziBolen = 1800;
        }

        yaz(ad, new Rect(poz.x, poz.y, 0, 0), ey(1) / yaziBolen, YazRenk.Beyaz, renk);
        // After drawing, onRect is moved down by 0.08 and its height set to 0.08. The caller's
        // next ButonYap follows this adjustment.
        onRect.y += ey(0.08f);
        onRect.height = ey(0.08f);
    }

    /// <summary>
    /// Chooses what selecting the shown vehicle does, in this order. A vehicle depot holding cargo
    /// opens the depot warning. A repair degree of exactly 0 opens the sismanusta screen. A task
    /// "bekle" value of 0 starts the map choice. Anything else opens a waiting warning. Every path
    /// ends with the two guiEkD updates.
    /// </summary>
    void tasitSecIslem()
    {
        if(ticaretTasitDepoDoluAdet(tasitGosterAd + tasitGosterSay) > 0)
        {
            panelEkranOnay = true;
            icerikEkranOnay = true;
            icerikEkranIslem = "uyariPanel";
            panelUyari = true;
            panelUyariIslem = "tasitDepo";
            genScrD.kamDurumKlit = true;
            depoListele(ticaretTasitDepoObje[tasitGosterAd + tasitGosterSay]);
        }
        else
        {
            if ((float)tamirGet("derece", tasitGosterAd + tasitGosterSay) == 0)
            {
                ekranAcIslem("sismanusta", true, tasitGosterAd, tasitGosterSay);
            }
            else
            {
                // A "bekle" value of 0 makes the vehicle available: the map opens in the
                // "yapilacakSec" state and the vehicle degree bar starts showing in bilgiEkran.
                if ((int)gorevGet(tasitGosterAd + tasitGosterSay, "bekle") == 0)
                {
                    genScrD.haritaAcIslem(true);
                    iconEkranAnaOnay = false;
                    altButonHarita = "yapilacakSec";
                    ekranAcIslem(string.Empty, false, tasitGosterAd, tasitGosterSay);
                    genScrD.kamDurumKlit = true;
                    bilgiEkranIslem = "tasit";
                    objeGosterAnaIslem(true, ObjeGosterTur.Tasit, tasitGosterAd + tasitGosterSay);
                    // Both values start at the current repair degree, so the green bar in
                    // bilgiEkranTasitEK begins with no pending animation.
                    arizaEksilOran = (float)tamirGet("derece", tasitGosterAd + tasitGosterSay);
                    arizaEksilLerp = arizaEksilOran;
                    // A task that already has an end position skips the cargo/trade choice and
                    // runs the same setup as the cargo button, going straight to "gorevTamam".
                    if ((Vector3)gorevGet(tasitGosterAd + tasitGosterSay, "bitirpoz") != Vector3.zero)
                    {
                        genScrD.tasitObjYap(tasitObjeler[tasitGosterAd + tasitGosterSay]);
                        iconTasitParkRot = tasitObjelerParkRot[tasitGosterAd + tasitGosterSay];
                        iconTasitParkPoz = tasitObjelerParkPoz[tasitGosterAd + tasitGosterSay];
                        girisEfektParkObj.transform.position = new Vector3(iconTasitParkPoz.x, 0.05f, iconTasitParkPoz.z);
                        girisEfektParkObj.GetComponent<girisEfektScr>().girildi = true;
                        girisEfektParkObj.SetActive(true);
                        gorevCagir(tasitGosterAd, tasitGosterSay);
                        genScrD.haritaAcIslem(true);
                        if ((Vector3)gorevGet(tasitGosterAd + tasitGosterSay, "bitirpoz") == Vector3.zero)
                        {
                            genScrD.haritaYerGoster = (Vector3)gorevGet(tasitGosterAd + tasitGosterSay, "poz");
                        }
                        else
                        {
                            genScrD.haritaYerGoster = (Vector3)gorevGet(tasitGosterAd + tasitGosterSay, "bitirpoz");
                        }
                        altButonHarita = "gorevTamam";
                        haritaButonOnay = false;
                        ekranAcIslem(string.Empty, false, tasitGosterAd, tasitGosterSay);
                        iconEkranAnaOnay = false;
                    }
                    genScrD.panelSesIslem(true);
                }
                else
                {
                    // The character screen is reopened only when it is not already showing this
                    // vehicle type.
                    if(iconEkranTasitOnay != tasitGosterAd)
                    {
                        ekranAcIslem(tasitKarakterCevir(tasitGosterAd), true, tasitGosterAd, tasitGosterSay);
                    }
                    icerikEkranOnay = true;
                    icerikEkranIslem = "uyariPanel";
                    genScrD.kamDurumKlit = true;
                    panelUyari = true;
                    // An empty remaining-time string selects the earnings warning ("gorevKazanc");
                    // otherwise the in-progress warning ("tasitGorev") is shown.
                    if(gorevZamanKalan(tasitGosterAd+tasitGosterSay) == string.Empty)
                    {
                        panelUyariIslem = "gorevKazanc";
                    }
                    else
                    {
                        panelUyariIslem = "tasitGorev";
                    }
                    objeGosterAnaIslem(true, ObjeGosterTur.GorevBekle, tasitGosterAd + tasitGosterSay, null);
                }
            }
        }
        guiEkD.islemYap("depo");
        guiEkD.islemYap("tasit");
    }

    /// <summary>
    /// Undoes the map selection state set by tasitSecIslem. Clearing bilgiEkranIslem returns the
    /// top bars to the money and level layout.
    /// </summary>
    void tasitSecIptal()
    {
        genScrD.haritaAcIslem(false);
        iconEkranAnaOnay = true;
        altButonHarita = string.Empty;
        genScrD.kamDurumKlit = false;
        bilgiEkranIslem = string.Empty;
        arizaEksilOran = 0;
    }

    /// <summary>
    /// Draws the top info bars only while the camera state is "sirket". The right bar shows money
    /// and keys, or the vehicle degree bar when bilgiEkranIslem is "tasit". The left bar shows the
    /// level, or the depot in vehicle mode. The map and settings buttons are drawn below the bars.
    /// </summary>
    public void bilgiEkran()
    {
        if (genScrD.kameraDurum == "sirket")
        {
            tex("gui/gri", ex(t3), ey(t4), ex(t5), ex(t6), ScaleMode.StretchToFill);
            if (bilgiEkranIslem == string.Empty || miniPanelIslem != string.Empty)
            {
                // The dark variant is drawn under exactly the conditions that make the money bar
                // unclickable at the ButonYap check further down: a vehicle object exists, a mini
                // panel is open, or haritaAcikYukle is set.
                if (genScrD.tasitObj == null && miniPanelIslem == string.Empty && !haritaAcikYukle)
                {
                    GUI.DrawTexture(new Rect(ex(0.56f), 0, ex(0.44f), ex(0.055f)), bilgiEkranParaEKTex);
                }
                else
                {
                    GUI.DrawTexture(new Rect(ex(0.56f), 0, ex(0.44f), ex(0.055f)), bilgiEkranParaEKTexSiyah);
                }

                Rect rm = bilgiEkranParaRect;

                // A pulse larger than 1 scales the icon up and is divided by 1.05 every frame, so
                // a pulse of 2 drops below 1 after 15 frames. The duration therefore depends on
                // frame rate, not on time.
                if (bilgiEkranParaHareket > 1)
                {
                    tex(TexTur.MerMin, "gui/iconlar/ana_para", rm.x + ex(0.038f), ex(0.028f), ex(0.061f) * bilgiEkranParaHareket, 0);
                    bilgiEkranParaHareket/=1.05f;
                }
                // The icon position is recorded every frame, whether or not it is pulsing; its y
                // is fixed at 0.028.
                bilgiEkranParaPoz = new Vector2(ax(rm.x + ex(0.038f)), 0.028f);


                if (bilgiEkranAnahtarHareket > 1)
                {
                    tex(TexTur.MerMin, "gui/iconlar/ana_anahtar", rm.x + ex(0.236f), ex(0.028f), ex(0.066f) * bilgiEkranAnahtarHareket, 0);
                    bilgiEkranAnahtarHareket /= 1.05f;
                }
                bilgiEkranAnahtarPoz = new Vector2(ax(rm.x + ex(0.236f)), 0.028f);


                

                // onRect is set here to the part of the money rect beyond 0.32, which becomes the
                // click target for opening the muhasebeci screen on its key tab.
                onRect = new Rect(rm.x + ex(0.32f), rm.y, (rm.width - ex(0.32f)), rm.height + ey(0.01f));
                if (ButonYap() && genScrD.tasitObj == null && miniPanelIslem == string.Empty && !haritaAcikYukle)
                {
                    genScrD.tikSesIslem();
                    ekranAcIslem("muhasebeci", true);
                    icerikEkranIslem = "anahtar";
                }
                
            }

            else if (bilgiEkranIslem == "tasit")
            {
                // With no vehicle object, the plus area is clickable and the degree bar sits at
                // 0.645. When a vehicle exists, the bar shifts right by 0.06.
                float dereceKaydir = 0.06f;
                if (genScrD.tasitObj == null)
                {
                    Rect rm = bilgiEkranParaRect;
                    onRect = new Rect(rm.x + ex(0.32f), rm.y, (rm.width - ex(0.32f)), rm.height + ey(0.01f));
                    if (ButonYap())
                    {
                        genScrD.tikSesIslem();
                        tasitSecIptal();
                        // Clicking leaves the map selection and opens the sismanusta screen for
                        // the same vehicle.
                        ekranAcIslem("sismanusta", true, tasitGosterAd, tasitGosterSay);
                    }
                    dereceKaydir = 0;
                }

                GUI.DrawTexture(new Rect(ex(0.645f+dereceKaydir), 0, ex(0.35f), ex(0.055f)), bilgiEkranTasitEKTex);
            }
            


            if (bilgiEkranIslem == string.Empty)
            {
                // The level bar slides right by up to 0.4 as the side panel opens, using the same
                // 0.7 cutoff as panelEkran but with the factor running from 0 to 1.
                float panel = Mathf.Clamp(panelEkranOran, 0, 0.7f) * (1 / 0.7f);
                GUI.DrawTexture(new Rect(ey(0.4f * panel), 0, ex(0.24f), ex(0.055f)), bilgiEkranSeviyeEKTex);

                if (bilgiEkranSeviyeHareket > 1)
                {
                    tex(TexTur.MerMin, "gui/iconlar/ana_yildiz", ex(bilgiEkranSeviyePoz.x), ex(bilgiEkranSeviyePoz.y), ex(0.046f) * bilgiEkranSeviyeHareket, 0);
                    bilgiEkranSeviyeHareket/=1.05f;
                }
            }
            else if(bilgiEkranIslem == "tasit")
            {
                GUI.DrawTexture(new Rect(0, 0, ex(0.295f), ex(0.055f)), bilgiEkranDepoEKTex);
            }

            // The map toggle is shown only while the side panel is closed and haritaButonOnay is
            // set, which the cargo and trade choices clear until the task is confirmed.
            if (!panelEkranOnay && haritaButonOnay)
            {
                tex(TexTur.MerMin, "gui/iconlar/but_beyaz_kare_dunya", ex(0.94f), ey(0.16f), ex(0.14f), ey(0.14f));
                if (ButonYap())
                {
                    genScrD.tikSesIslem();
                    genScrD.haritaAcIslem(!genScrD.haritaAcDurum);
                }
            }

            if (genScrD.tasitObj == null && miniPanelIslem == string.Empty && !panelEkranOnay && !haritaAcikYukle)
            {
                tex(TexTur.MerMin, "gui/iconlar/but_beyaz_kare_ayar", ex(0.06f), ey(0.91f), ex(0.14f), ey(0.14f));
                if (ButonYap())
                {
                    genScrD.tikSesIslem();
                    panelEkranOnay = true;
                    miniPanelIslem = "ayarlar";
                    genScrD.kamDurumKlit = true;
                }
            }
        }
    }

    /// <summary>
    /// Draws the money and key bar and saves onRect into bilgiEkranParaRect. bilgiEkran reads that
    /// rect for the icon positions and the click area, so it holds its old value until this method
    /// has run.
    /// </summary>
    public void bilgiEkranParaEK(bool siyah)
    {
        if(siyah)
        {
            tex(TexTur.Sag, "gui/arayuz/paraanahtar_artisiyahbeyaz", ex(0.995f), ey(0.005f), ex(0.43f), 0);
        }
        else
        {
            tex(TexTur.Sag, "gui/arayuz/paraanahtar", ex(0.995f), ey(0.005f), ex(0.43f), 0);
        }
        
        Rect rm = onRect;

        // The text offsets 0.065 and 0.265 sit just after the icon offsets 0.038 and 0.236 used in
        // bilgiEkran.
        yaz(para.ToString(), new Rect(rm.x + ex(0.065f), rm.y, (rm.width - ex(0.315f)), rm.height), ex(1) / 3000, YazRenk.Beyaz, YazRenk.GriMavi);
        yaz(anahtar.ToString(), new Rect(rm.x + ex(0.265f), rm.y, (rm.width - ex(0.315f)), rm.height), ex(1) / 3000, YazRenk.Beyaz, YazRenk.GriMavi);

        bilgiEkranParaRect = rm;
    }

    public void bilgiEkranSeviyeEK()
    {
        tex("gui/arayuz/seviye", ex(0.005f), ey(0.005f), ex(0.23048f), 0);
        // The fill runs from 0.36 at seviyeKalan 0 to 0.94 at 1; for example, 0.5 gives 0.65.
        texDol("gui/arayuz/seviye_ust", ex(0.005f), ey(0.005f), ex(0.23048f), 0, 0.36f + 0.58f * seviyeKalan);
        Rect rm = onRect;

        yaz(seviye.ToString(), new Rect(rm.x + ex(0.0385f), rm.y, (rm.width - ex(0.18f)), rm.height), ex(1) / 3000, YazRenk.Beyaz, YazRenk.GriMavi);
        
        // bilgiEkran reads this stored position for the pulsing star icon.
        bilgiEkranSeviyePoz = new Vector2(ax(rm.x + ex(0.027f)), 0.029f);
    }

    public void bilgiEkranTasitEK()
    {
        tex(TexTur.Sag, "gui/iconlar/but_yesil_arti", ex(0.995f), ey(0.005f) - ex(0.006f), ex(0.06f), 0);

        tex(TexTur.Sag, "gui/arayuz/bilgi_tasitderece", ex(0.935f), ey(0.005f), ex(0.285f), 0);
        // The yellow fill follows the stored repair degree directly: 0.1938462 + 0.76 * degree, so
        // 0.5 gives about 0.574. The green fill uses arizaEksilOran instead.
        texDol("gui/arayuz/bilgi_tasitderece_sari", ex(0.935f)- ex(0.285f), ey(0.005f), ex(0.285f), 0, 0.1938462f + 0.76f * (float)tamirGet("derece", tasitGosterAd + tasitGosterSay));
        // Moves at one third per second, so closing a full 0-to-1 gap takes 3 seconds.
        arizaEksilOran = Mathf.MoveTowards(arizaEksilOran, arizaEksilLerp, Time.deltaTime / 3);
        texDol("gui/arayuz/bilgi_tasitderece_yesil", ex(0.935f) - ex(0.285f), ey(0.005f), ex(0.285f), 0, 0.1938462f + 0.76f * arizaEksilOran);
    }

    public void bilgiEkranDepoEK()
    {
        if(ticaretOyunu)
        {
            // In trade mode the bar shows filled depot slots over total slots. For example, 3 of 6
            // gives 0.1938462 + 0.38, about 0.574.
            int depoDolu = ticaretTasitDepoDoluAdet(tasitGosterAd + tasitGosterSay);
            tex("gui/arayuz/bilgi_kargodeger", ex(0.005f), ey(0.005f), ex(0.285f), 0);
            texDol("gui/arayuz/bilgi_kargodeger_ust", ex(0.005f), ey(0.005f), ex(0.285f), 0, 0.1938462f + 0.76f * ((float)depoDolu / ticaretTasitDepoObje[tasitGosterAd + tasitGosterSay].Length));
            Rect rm = onRect;
            tex(TexTur.MerMin, "gui/iconlar/ana_depo", ex(0.037f), onRect.height / 2 + ex(0.004f), ex(0.05f), 0);
            yaz(depoDolu+"/"+ticaretTasitDepoObje[tasitGosterAd + tasitGosterSay].Length, new Rect(rm.x + ex(0.05f), rm.y, (rm.width - ex(0.055f)), rm.height), ex(1) / 2500, YazRenk.Beyaz, YazRenk.GriMavi);
        }
        else if((Vector3)gorevGet(tasitGosterAd+tasitGosterSay, "bitirpoz") != Vector3.zero)
        {
            tex("gui/arayuz/bilgi_kargodeger", ex(0.005f), ey(0.005f), ex(0.285f), 0);
            texDol("gui/arayuz/bilgi_kargodeger_ust", ex(0.005f), ey(0.005f), ex(0.285f), 0, 0.1938462f + 0.76f * ((float)gorevGet(tasitGosterAd + tasitGosterSay,"fiyatkabul") / (int)gorevGet(tasitGosterAd + tasitGosterSay, "fiyat")));
            Rect rm = onRect;
            tex(TexTur.MerMin, "gui/kargolar/" + (string)gorevGet(tasitGosterAd + tasitGosterSay, "icon"), ex(0.037f), onRect.height / 2 + ex(0.004f), ex(0.05f), 0);
            yaz("  #  " + (int)((float)gorevGet(tasitGosterAd + tasitGosterSay, "fiyatkabul")), new Rect(ex(0.165f), rm.y + ex(0.024f), 0, 0), ex(1) / 2500, YazRenk.Yesil, YazRenk.Beyaz, YazRenk.Yok, "gui/iconlar/ana_para",0.06f);
        }
    }

    /// <summary>
    /// Plays a reveal effect driven by nesneYon: 1 grows nesneBoy toward 0.6, and 0 shrinks it
    /// toward 0 and then turns the effect off.
    /// </summary>
    void nesneEkran()
    {
        if (nesneEkranOnay)
        {
            if (nesneYon == 1)
            {
                nesneBoy = Mathf.Lerp(nesneBoy, 0.6f, Time.deltaTime);
                // Lerp only approaches 0.6 and never reaches it, so the switch to shrinking
                // happens at 0.59; likewise shrinking stops below 0.01.
                if (nesneBoy > 0.59f)
                {
                    nesneYon = 0;
                }
            }
            else if (nesneYon == 0)
            {
                nesneBoy = Mathf.Lerp(nesneBoy, 0f, Time.deltaTime);
                if (nesneBoy < 0.01f)
                {
                    nesneEkranOnay = false;
                }
            }
            // Alpha is nesneBoy / 0.6, so the effect is fully opaque at full size.
            GUI.color = new Color(1, 1, 1, nesneBoy * 1.6666f);
            nesneDon += Time.deltaTime * 30;
            // The glow turns at 30 degrees per second around the screen centre. The matrix is
            // reset right after it, so the object image drawn next is not rotated.
            GUIUtility.RotateAroundPivot(nesneDon, new Vector2(ex(0.5f), ey(0.5f)));
            tex(TexTur.MerMin, "gui/arayuz/isik", ex(0.5f), ey(0.5f), ex(0), ey(Mathf.Min(0.6f,nesneBoy) * 1.3f));

            GUI.matrix = Matrix4x4.identity;

            tex(TexTur.MerMin, "objeGosterAna", ex(0.5f), ey(0.5f), ex(0), ey(Mathf.Min(0.6f, nesneBoy)));
            GUI.color = Color.white;
        }
        
    }

    void mesajEkran()
    {
        // Fades out at one fifth per second, so a balloon starting at 1 disappears after 5
        // seconds; the value also serves as the alpha.
        mesajEkranOran = Mathf.MoveTowards(mesajEkranOran, 0, Time.deltaTime / 5);
        if(mesajEkranOran!=0)
        {
            GUI.color = new Color(1, 1, 1, mesajEkranOran);
            Vector2 balonPoz = new Vector2(mesajEkranPoz.x, mesajEkranPoz.y + ey(0.1f));
            tex(TexTur.MerMin, "gui/arayuz/mesaj_balon", balonPoz.x, balonPoz.y, 0, ey(0.2f));

            yaz(mesajEkranMesaj, new Rect(balonPoz.x - ey(0.205f), balonPoz.y + ey(0.005f), ey(0.41f), 0), ey(1) / 2000, YazRenk.GriMavi);
            // Restoring full opacity keeps the fade from affecting GUI drawn after this method.
            GUI.color = new Color(1, 1, 1, 1);
        }
    }

}
