/*
 * Draws the step-by-step tutorial overlay and the loading screen with Unity's immediate-mode GUI,
 * using shared texture, text and button helpers. ogreticiEkran reads the current step from the
 * "ogretici" PlayerPrefs key and moves to the next step once ogreticiTiklaVar is set, either by
 * its own buttons or by haritaAcikYukleIslem. Every tex call stores its drawn rect in onRect, and
 * ButonYap tests clicks against whatever rect was drawn last, so a button's ButonYap call must
 * come right after its tex call. yukleIslem and haritaAcikYukleIslem fill yukleOran, which yukleEk
 * turns into a progress bar.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class guiScr : MonoBehaviour {

	void ogreticiEkran () {
		if (ogreticiOnay) {
			// Speed per second of the shared ping-pong value ogreticiOkAnimasyon; the gesture
			// steps 8 and 20 lower it to 0.2 or 0.4.
			float okHiz = 1;

			
			// Step 100 is the finished state, so once it is stored no click moves the tutorial
			// again.
			if (ogreticiTiklaVar && PlayerPrefs.GetInt("ogretici") != 100) {
				
				// Step 51 does not count up: it jumps to 6 when the shown task has no "bitirpoz"
				// (it equals Vector3.zero), otherwise to 11.
				if (PlayerPrefs.GetInt("ogretici") == 51) {//51 nolu atlama
					if ((Vector3)gorevGet(tasitGosterAd+""+tasitGosterSay,"bitirpoz") ==Vector3.zero) {
						PlayerPrefs.SetInt("ogretici",6);
					} else {
						PlayerPrefs.SetInt("ogretici",11);
					}
				}else{
					PlayerPrefs.SetInt("ogretici",PlayerPrefs.GetInt("ogretici")+1);
				}
				
				// The click is used up here, so each click moves exactly one step.
				ogreticiTiklaVar = false;
				// Counting past 20 lands on 21, which is turned straight into the finished value
				// 100.
				if (PlayerPrefs.GetInt("ogretici") == 21) {
					PlayerPrefs.SetInt("ogretici",100);
				}

				// Only steps 8, 12, 20 and 100 give back the normal camera; every other step keeps
				// kamDurumKlit true.
				if (PlayerPrefs.GetInt("ogretici") == 8 || PlayerPrefs.GetInt("ogretici") == 12
					|| PlayerPrefs.GetInt("ogretici") == 20 || PlayerPrefs.GetInt("ogretici") == 100) {
					genScrD.kamDurumKlit = false;//normal kamera
				}else{
					genScrD.kamDurumKlit = true;//öğreti kamera
				}
			}




			//// ekran ogretici ////
			if (PlayerPrefs.GetInt("ogretici") == 0) {
				// A step with a button, like 0 and 19, still puts the highlight over the button so
				// it stays visible and clickable.
				ogreticiNokta(ex(0.5f),ey(0.61f),ey(3.3f));

				tex(TexTur.MerMin,  "gui/arayuz/minipanel", ex(0.5f),ey(0.5f),0,ey(0.36f));
				yaz(dil.m[secDil+"_merhaba_patron"] , new Rect(ex(0.5f)-ey(0.32f),ey(0.41f) ,ey(0.64f),0),ey(1)/2000,YazRenk.Gri,YazRenk.Beyaz);
				yaz(dil.m[secDil+"_kargo_sirketini_devralmana_sevindik"] , new Rect(ex(0.5f)-ey(0.32f),ey(0.47f) ,ey(0.64f),0),ey(1)/2000,YazRenk.Gri,YazRenk.Beyaz);

				tex (TexTur.MerMin, "gui/iconlar/but_yesil", ex (0.5f), ey (0.61f), ey(0.22f), 0);
				// ButonYap tests onRect, which the but_yesil tex call just above has set.
				if (ButonYap()) {
					genScrD.tikSesIslem();
					ogreticiTiklaVar = true;
				}
				yaz (dil.b[secDil+"_basla"] , new Rect(ex(0.5f),ey(0.61f) ,0,0), ey(1)/1700,YazRenk.Beyaz,YazRenk.KoyuYesil);

				
				
				// ogreticiKarakter
				tex(TexTur.MerMin, "objeGosterKarakter", ex(0.5f)-ey(0.4f),ey(0.8f), 0,ey(1));

			}else if (PlayerPrefs.GetInt("ogretici") == 1) {
				// WorldToScreenPoint measures y from the screen bottom and GUI from the top, so
				// Screen.height - pozS.y flips it before the bubble is placed above the point.
				Vector3 pozS = Camera.main.WorldToScreenPoint( soforObje.position + soforObje.TransformDirection (0, 0.08f, 0) );
				ogreticiNokta(pozS.x,ey(ay(Screen.height - pozS.y)-0.08f),ey(2.4f));
				tex(TexTur.MerMin, "gui/arayuz/mesaj_balon", pozS.x,ey(ay(Screen.height - pozS.y) +0.2f),0,ey(0.2f)); 
				yaz(dil.m[secDil+"_hadi_baslayalim"], new Rect(pozS.x -ey(0.205f),ey(ay(Screen.height - pozS.y) +0.2f)+ ey(0.005f),ey(0.41f),0),ey(1)/2000,YazRenk.GriMavi);

			}else if (PlayerPrefs.GetInt("ogretici") == 2) {
				Vector3 poz = Camera.main.WorldToScreenPoint( tasitObjelerParkPoz["kamyon1"] + new Vector3(0,0.08f,0) );
				ogreticiNokta(poz.x,ey(ay(Screen.height - poz.y)-0.08f),ey(2.2f));
				tex(TexTur.MerMin,"gui/arayuz/mesaj_balon",poz.x,ey(ay(Screen.height - poz.y)+0.2f),0,ey(0.2f)); 
				yaz(dil.m[secDil+"_simdi_tasit_al"], new Rect(poz.x -ey(0.205f),ey(ay(Screen.height - poz.y)+0.2f)+ ey(0.005f),ey(0.41f),0),ey(1)/2000,YazRenk.GriMavi);


			}else if (PlayerPrefs.GetInt("ogretici") == 3) {//////  ogretici 3
				// 1.4285715 is 1/0.7, so the clamped panelEkranOran runs from 0 to 1, e.g. 0.35
				// gives 0.5 and a y argument of 0.9 + 0.5 = 1.4; at 0.7 or more it sits at 0.9.
				ogreticiNokta(ey(0.25f)+ex(0.5f)+ey(0.14f),ey(0.9f + (1-Mathf.Clamp(panelEkranOran,0,0.7f)*1.4285715f) ),ey(3.3f));

			}else if (PlayerPrefs.GetInt("ogretici") == 4) {
				ogreticiNokta(ex(0.5f)+ey(0.15f),ey(0.84f),ey(3.3f));


			}else if (PlayerPrefs.GetInt("ogretici") == 5) {
				Vector3 poz = Camera.main.WorldToScreenPoint( tasitObjelerParkPoz["kamyon1"] + new Vector3(0,0.08f,0) );
				ogreticiNokta(poz.x,ey(ay(Screen.height - poz.y)-0.08f),ey(2.2f));
				tex(TexTur.MerMin,"gui/arayuz/mesaj_balon",poz.x,ey(ay(Screen.height - poz.y)+0.2f),0,ey(0.2f)); 
				yaz(dil.m[secDil+"_kamyon_baslamaya_hazir"], new Rect(poz.x -ey(0.205f),ey(ay(Screen.height - poz.y)+0.2f)+ ey(0.005f),ey(0.41f),0),ey(1)/2000,YazRenk.GriMavi);


			}else if (PlayerPrefs.GetInt("ogretici") == 6) {
				ogreticiNokta(ex(0.38f),ey(altButonHaritaAnim/2+0.1f),ey(4)); //alt guide buton

			}else if (PlayerPrefs.GetInt("ogretici") == 7) {
				ogreticiNokta(ex(0.5f),ey((1-altButonHaritaAnim)*0.2f+0.9f),ey(3.3f)); //alt guide buton


				// Step 7 points at the task's pickup position "poz"; step 11 below uses the drop
				// position "bitirpoz" of the same task key.
				Vector3 poz = Camera.main.WorldToScreenPoint( ((Vector3)gorevGet(tasitGosterAd+""+tasitGosterSay,"poz")) + new Vector3(0,0.08f,0) );//görev başlama yeri
				tex(TexTur.MerMin,"gui/arayuz/mesaj_balon_ters",poz.x,ey(ay(Screen.height - poz.y)-0.2f),0,ey(0.2f)); 
				yaz(dil.m[secDil+"_buraya_gidip_kargoyu_teslim_al"], new Rect(poz.x -ey(0.205f),ey(ay(Screen.height - poz.y)-0.2f)- ey(0.02f),ey(0.41f),0),ey(1)/2000,YazRenk.GriMavi);

			}else if (PlayerPrefs.GetInt("ogretici") == 8) {
				// Step 8 moves on only through a click from elsewhere; here the hint just stops
				// drawing once ogreticiAsama reaches 2 or the map is open.
				if (ogreticiAsama < 2 && !genScrD.haritaAcDurum) {
					if (tmDeltaOran.y > -0.2f) {

						// When the value reaches the top it is pushed back to 0.1 on the next
						// frame, so the finger restarts from low instead of easing back down.
						if (ogreticiOkAnimasyon == 1) {
							ogreticiOkAnimasyon = 0.1f;
						}

						if (ogreticiOkAnimasyon  > 0.2f) {
							// The dot and pressed finger show only above 0.2; the dot size
							// (Clamp(v,0.2,0.3)-0.1)/2 grows from 0.05 to 0.1 as v goes from 0.2
							// to 0.3.
							tex (TexTur.MerMin, "gui/arayuz/parmak_simge_nokta", ex(0.75f)+ey(0.028f), ey(0.71f -Mathf.Max(0.4f,ogreticiOkAnimasyon)*0.3f  ), 0,ey((Mathf.Clamp(ogreticiOkAnimasyon,0.2f,0.3f)-0.1f)/2));
							tex (TexTur.MerMin, "gui/arayuz/parmak2", ex(0.75f), ey(0.6f -Mathf.Max(0.4f,ogreticiOkAnimasyon)*0.3f   ), 0,ey(-0.3f));
						} else {
							tex (TexTur.MerMin, "gui/arayuz/parmak1", ex(0.75f), ey(0.6f -Mathf.Max(0.4f,ogreticiOkAnimasyon)*0.3f  ), 0,ey(-0.3f));
						}
						okHiz = 0.2f;
					} else {

						// This branch runs once the vertical swipe has pulled tmDeltaOran.y to
						// -0.2 or lower, and shows a sideways swipe instead.
						tex (TexTur.MerMin, "gui/arayuz/parmak_simge_nokta", ex(0.75f+0.2f*(ogreticiOkAnimasyon-0.5f))+ey(0.028f), ey(0.41f ), 0,ey(0.1f));
						tex (TexTur.MerMin, "gui/arayuz/parmak2", ex(0.75f+0.2f*(ogreticiOkAnimasyon-0.5f)), ey(0.3f), 0,ey(-0.3f));
						okHiz = 0.4f;


						// The sideways hint needs a swipe past +0.3 and then one past -0.3, in
						// that order; the reverse order does not count.
						if (ogreticiAsama == 0 && tmDeltaOran.x > 0.3f) {
							ogreticiAsama = 1;
						}
						if (ogreticiAsama == 1 && tmDeltaOran.x < -0.3f) {
							ogreticiAsama = 2;
						}
					}
				}


			}else if (PlayerPrefs.GetInt("ogretici") == 9) {
				ogreticiNokta(ex(0.5f),ey(0.74f),ey(2.8f),true);//harita buton

			}else if (PlayerPrefs.GetInt("ogretici") == 11) {
				ogreticiNokta(ex(0.5f),ey((1-altButonHaritaAnim)*0.2f+0.9f),ey(3.3f)); //alt guide buton

				Vector3 poz = Camera.main.WorldToScreenPoint( ((Vector3)gorevGet(tasitGosterAd+""+tasitGosterSay,"bitirpoz")) + new Vector3(0,0.08f,0) );//görev bitirme yeri
				tex(TexTur.MerMin,"gui/arayuz/mesaj_balon_ters",poz.x,ey(ay(Screen.height - poz.y)-0.2f),0,ey(0.2f)); 
				yaz(dil.m[secDil+"_simdi_kargoyu_buraya_teslim_et"], new Rect(poz.x -ey(0.205f),ey(ay(Screen.height - poz.y)-0.2f)- ey(0.02f),ey(0.41f),0),ey(1)/2000,YazRenk.GriMavi);


			}else if (PlayerPrefs.GetInt("ogretici") == 14) {// harita acikken
				ogreticiNokta(ex(0.5f)+ey(0.15f),ey(0.84f),ey(4f));


			}else if (PlayerPrefs.GetInt("ogretici") == 15) {
				ogreticiNokta(ex(0.5f)+ey(0.15f),ey(0.84f),ey(4f));


			}else if (PlayerPrefs.GetInt("ogretici") == 16) {
				ogreticiNokta(ex(0.5f),ey(1.5f),ey(4));  //arac garaj alt guide

			}else if (PlayerPrefs.GetInt("ogretici") == 17) {
				
				ogreticiNokta(ex(0.5f)+ey(0.15f),ey(0.84f),ey(2.8f),true);  //liste bastonu


				// ogretici 18
			}else if (PlayerPrefs.GetInt("ogretici") == 18) {
				ogreticiNokta(ex(0.5f),ey(1.5f),ey(4));  //arac garaj alt guide
				
				
				// ogretici 19
			}else if (PlayerPrefs.GetInt("ogretici") == 19) {
				ogreticiNokta(ex(0.5f),ey(0.61f),ey(3f));  //iste oldu


				tex(TexTur.MerMin,  "gui/arayuz/minipanel", ex(0.5f),ey(0.5f),0,ey(0.36f));
				yaz(dil.m[secDil+"_iste_oldu"] , new Rect(ex(0.5f)-ey(0.32f),ey(0.39f) ,ey(0.64f),0),ey(1)/2000,YazRenk.Gri,YazRenk.Beyaz);
				yaz(dil.m[secDil+"_simdi_tasima_isine_devam"] , new Rect(ex(0.5f)-ey(0.32f),ey(0.47f) ,ey(0.64f),0),ey(1)/2000,YazRenk.Gri,YazRenk.Beyaz);
				

				tex (TexTur.MerMin, "gui/iconlar/but_yesil", ex (0.5f), ey (0.61f), ey(0.22f), 0);
				if (ButonYap()) {
					genScrD.tikSesIslem();
					ogreticiTiklaVar = true;
				}
				yaz (dil.b[secDil+"_tamam"] , new Rect(ex(0.5f),ey(0.61f) ,0,0), ey(1)/1700,YazRenk.Beyaz,YazRenk.KoyuYesil);
				
				
				
				// ogreticiKarakter
				tex(TexTur.MerMin,"objeGosterKarakter",ex(0.5f)-ey(0.4f),ey(0.8f), 0,ey(1));

				// Resets the phase every frame of step 19 so step 20 always starts in phase 0.
				ogreticiAsama = 0;

				// ogretici 20 
			}else if (PlayerPrefs.GetInt("ogretici") == 20) {
				ogreticiNokta(ex(0.5f),ey(1.5f),ey(4));

				if (ogreticiAsama == 0) {

					// Phase 0 ends once the object has moved more than 0.8 units from (32.5, 0,
					// 40.5).
					if (Vector3.Distance(new Vector3(32.5f, 0, 40.5f), genScrD.transform.position)  >  0.8f) {
						ogreticiAsama = 1;
					}
					okHiz = 0.4f;

					tex (TexTur.MerMin, "gui/arayuz/parmak_simge_ok", ex(0.5f+0.2f*(ogreticiOkAnimasyon-0.5f))+ey(0.1f), ey(0.36f ), 0,ey(0.1f));
					tex (TexTur.MerMin, "gui/arayuz/parmak_simge_ok", ex(0.5f+0.2f*(ogreticiOkAnimasyon-0.5f))-ey(0.05f), ey(0.36f ), 0,ey(-0.1f));
					tex (TexTur.MerMin, "gui/arayuz/parmak_simge_okdik", ex(0.5f+0.2f*(ogreticiOkAnimasyon-0.5f))+ey(0.028f), ey(0.42f), 0,ey(0.1f));
					tex (TexTur.MerMin, "gui/arayuz/parmak2", ex(0.5f+0.2f*(ogreticiOkAnimasyon-0.5f)), ey(0.25f), 0,ey(-0.3f));

				} else {//ogreticiasama=1

					// Phase 1 sets the click flag itself once the camera's local z leaves the
					// range -3.8 to -2.2, which takes step 20 to 21 and thus to 100.
					if (Mathf.Abs(-Camera.main.transform.localPosition.z - 3 ) > 0.8f) {
						ogreticiTiklaVar = true;
					}
					okHiz = 0.4f;

					// RotateAroundPivot adds to GUI.matrix, so each rotated part below first
					// resets to identity; without that the angles would add up and the final reset
					// keeps later GUI drawing straight.
					GUIUtility.RotateAroundPivot(20+-ogreticiOkAnimasyon*30,new Vector2( ex(0.5f),ey(0.6f)));
					tex (TexTur.MerMin, "gui/arayuz/parmak_simge_nokta", ex(0.5f)-ey(0.04f), ey(0.54f) , 0,ey(0.08f));

					GUI.matrix = Matrix4x4.identity;
					GUIUtility.RotateAroundPivot(20+ogreticiOkAnimasyon*30,new Vector2( ex(0.5f),ey(0.6f)));
					tex (TexTur.MerMin, "gui/arayuz/parmak_simge_nokta", ex(0.5f), ey(0.46f) , 0,ey(0.08f));

					tex (TexTur.MerMin, "gui/arayuz/parmak_acik1", ex(0.5f), ey(0.6f) , 0,ey(0.3f));

					GUI.matrix = Matrix4x4.identity;
					GUIUtility.RotateAroundPivot(20+-ogreticiOkAnimasyon*30,new Vector2( ex(0.5f),ey(0.6f)));
					tex (TexTur.MerMin, "gui/arayuz/parmak_acik2", ex(0.5f), ey(0.6f) , 0,ey(0.3f));

					GUI.matrix = Matrix4x4.identity;
					GUIUtility.RotateAroundPivot(65,new Vector2( ex(0.5f)-ey(0.07f),ey(0.43f)));
					tex (TexTur.MerMin, "gui/arayuz/parmak_simge_okdik", ex(0.5f)-ey(0.07f), ey(0.43f) , 0,ey(0.1f));
					tex (TexTur.MerMin, "gui/arayuz/parmak_simge_okdik", ex(0.5f)-ey(0.07f), ey(0.3f) , 0,ey(-0.1f));

					GUI.matrix = Matrix4x4.identity;

				}



				// ogretici 50 kamyon secilebilir buyuk
			}else if (PlayerPrefs.GetInt("ogretici") == 50) {
				Vector3 poz = Camera.main.WorldToScreenPoint( soforObje.position + soforObje.TransformDirection (0, 0.08f, 0) );
				ogreticiNokta(poz.x,ey(ay(Screen.height - poz.y)-0.08f),ey(2.5f));
				tex(TexTur.MerMin,"gui/arayuz/mesaj_balon",poz.x,ey(ay(Screen.height - poz.y)+0.2f),0,ey(0.2f)); 
				yaz(dil.m[secDil+"_olmadi_uzulme"], new Rect(poz.x -ey(0.205f),ey(ay(Screen.height - poz.y)+0.2f)+ ey(0.005f),ey(0.41f),0),ey(1)/2000,YazRenk.GriMavi);

				// ogretici 51 kamyon secilebilir kucuk
			}else if (PlayerPrefs.GetInt("ogretici") == 51) {
				Vector3 poz = Camera.main.WorldToScreenPoint( tasitObjelerParkPoz["kamyon1"] + new Vector3(0,0.08f,0) );
				ogreticiNokta(poz.x,ey(ay(Screen.height - poz.y)-0.08f),ey(2.5f));
				tex(TexTur.MerMin,"gui/arayuz/mesaj_balon",poz.x,ey(ay(Screen.height - poz.y)+0.2f),0,ey(0.2f)); 
				yaz(dil.m[secDil+"_kamyonu_sec"], new Rect(poz.x -ey(0.205f),ey(ay(Screen.height - poz.y)+0.2f)+ ey(0.005f),ey(0.41f),0),ey(1)/2000,YazRenk.GriMavi);
				
			}



			





			// Ping-pongs ogreticiOkAnimasyon between 0 and 1; MoveTowards lands exactly on the
			// ends, so the == tests are hit and flip the direction.
			if (ogreticiOkAnimasyonYukari) {
				ogreticiOkAnimasyon = Mathf.MoveTowards(ogreticiOkAnimasyon,1,Time.deltaTime*okHiz);
				if (ogreticiOkAnimasyon == 1) { ogreticiOkAnimasyonYukari = false; }
			} else {
				ogreticiOkAnimasyon = Mathf.MoveTowards(ogreticiOkAnimasyon,0,Time.deltaTime*okHiz);
				if (ogreticiOkAnimasyon == 0) { ogreticiOkAnimasyonYukari = true; }
			}
		}
	}
	/// <summary>
	/// Shorthand for a highlight with the arrow above the point.
	/// </summary>
	void ogreticiNokta(float p1,float p2,float p3) {  ogreticiNokta(p1,p2,p3,false);  }
	/// <summary>
	/// Draws a highlight of size p3 at (p1, p2), grown by ey(ogreticiOkAnimasyon * 0.5) so it
	/// pulses with the shared animation value.
	/// </summary>
	void ogreticiNokta(float p1,float p2,float p3,bool ters) {
		p3 = p3 + ey(ogreticiOkAnimasyon * 0.5f);
		tex (TexTur.MerMin, "gui/saydam", p1,p2,0,p3);
		
		// Four p3-sized squares go below, above, right and left of the point, each set apart by
		// 0.03*p3, leaving a small gap at the center. Each ButonYap call runs on its square's rect
		// and its result is dropped.
		tex ("gui/saydam", p1-p3/2,p2+ p3*0.03f , p3, p3,ScaleMode.StretchToFill);
		ButonYap();
		tex ("gui/saydam", p1-p3/2,p2+- p3*0.03f -p3 , p3, p3,ScaleMode.StretchToFill);
		ButonYap();
		tex ("gui/saydam", p1+p3*0.03f,p2-p3/2 , p3, p3,ScaleMode.StretchToFill);
		ButonYap();
		tex ("gui/saydam", p1- p3*0.03f -p3 ,p2-p3/2 , p3, p3,ScaleMode.StretchToFill);
		ButonYap();

		float ters2 = 1;
		if (ters) {
			ters2 = -1;
		}

		// With ters the sign flips: the arrow sits 0.06*p3 below the point and gets a negative
		// height, e.g. ey(-0.25) instead of ey(0.25).
		tex (TexTur.MerMin, "gui/iconlar/okasagi", p1,p2- p3*0.06f*ters2 , 0,ey(0.25f*ters2));
	}




	/// <summary>
	/// Coroutine that forces LandscapeLeft, waits one frame, then lets the screen turn only between
	/// the two landscape orientations.
	/// </summary>
	public IEnumerator ekranDongu() {
		Screen.orientation = ScreenOrientation.LandscapeLeft ;
		yield return 0;
		Screen.orientation = ScreenOrientation.AutoRotation ;
		Screen.autorotateToLandscapeLeft = true;
		Screen.autorotateToLandscapeRight = true;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
	}

	//// buton ////
	bool ButonYap(float yukazalt) {
		// Moves onRect down by yukazalt and makes it yukazalt tall, so a click is tested on the
		// band just below the last drawn rect.
		onRect.y = onRect.y + yukazalt;
		onRect.height = yukazalt;
		return ButonYap();
	}

	/// <summary>
	/// A click is reported in two calls: the mouse-up stores the rect's corner in ButonRect and
	/// returns false, and a later call on a rect at that corner returns true and clears it.
	/// </summary>
	bool ButonYap() {
		bool ButonTikVar = false;

		// Matches the stored click by rect position within 0.01 after ax, whatever the event type.
		if (ButonRect != Vector2.zero && ax(Vector2.Distance(ButonRect, new Vector2(onRect.x,onRect.y))) < 0.01f) {
			ButonRect = Vector2.zero;
			ButonTikVar = true;
		}
		// No click is recorded while ButonKlit is true, though a stored one can still be returned
		// above.
		if (onRect.Contains(Event.current.mousePosition)  && ButonKlit == false) {
			// A press and release count as a click only if the release, after ax, lies within 0.05
			// of where the press was.
			if ((Event.current.type.Equals(EventType.MouseUp) && ButonBasVar && ax(Vector2.Distance(Event.current.mousePosition, MouseRect)) < 0.05f)) {
				ButonRect = new Vector2(onRect.x,onRect.y);
				ButonTikVar = false;
			}else if (Event.current.type.Equals(EventType.MouseDown)) {
				ButonBasVar = true;
				MouseRect =  Event.current.mousePosition;
			}
		}
		return ButonTikVar;
	}




	/// <summary>
	/// Loads the scene yukle and reports progress in yukleOran: the async load fills 0 to 0.7 and
	/// the region step fills 0.7 to 1, e.g. bolgeAtlamaOran 0.5 gives 0.85.
	/// </summary>
	IEnumerator yukleIslem(string yukle,string durumg) {
		
		yukleOran = 0;
		durum = "yukle";
		yield return 0;
		AsyncOperation async = Application.LoadLevelAsync (yukle);
		while (!async.isDone) {
			yukleOran = async.progress * 0.7f;
			yield return null;
		}
		// This second wait comes after the scene load, so durum changes to durumg only when both
		// are done.
		while (!genScrD.bolgeAtlaTamamla) {
			yukleOran = 0.7f + (genScrD.bolgeAtlamaOran * 0.3f);
			yield return null;
		}
		durum = durumg;

		// Efekt maddesi kaldırma
		girisEfektGorevObj = GameObject.Find("Efektler/GirisEfekt");
		// GameObject.Find returns only active objects, so these effect objects must be active when
		// looked up, or SetActive would be called on null.
		girisEfektGorevObj.SetActive(false);
		girisEfektParkObj = GameObject.Find("Efektler/GirisEfektMavi");
		girisEfektParkObj.SetActive(false);

		objeGosterKarakterKamera = GameObject.Find("Efektler/objeKarakter/objeKameraKarakter");
		objeGosterKarakterKamera.SetActive(false);
		objeGosterAnaKamera = GameObject.Find("Efektler/objeAna/objeKameraAna");
		objeGosterAnaKamera.SetActive(false);

		StartCoroutine(versiyonKontrol());
	}

	/// <summary>
	/// Loads while the map is open: yukleOran follows bolgeAtlamaOran alone, and the player object
	/// is then put at poz with the Euler angles rot.
	/// </summary>
	IEnumerator haritaAcikYukleIslem(Vector3 poz,Vector3 rot) {
		haritaAcikYukle = true;
		yukleOran = 0;
		// Cleared before the map opens so the wait below cannot end on a leftover true from an
		// earlier load.
		genScrD.bolgeAtlaTamamla = false;
		genScrD.haritaAcIslem(true);
		genScrD.haritaYerGoster = poz;

		yield return 0;

		while (!genScrD.bolgeAtlaTamamla) {
			yukleOran = genScrD.bolgeAtlamaOran;
			yield return null;
		}
		// Moves the tutorial one step on if it is running; the value is read only in
		// ogreticiEkran.
		ogreticiTiklaVar = true;
		haritaAcikYukle = false;
		genScrD.haritaAcIslem(false);
		genScrD.otoKamBoy = -3;
		genScrD.transform.position = poz;
		genScrD.transform.rotation = Quaternion.Euler(rot);
	}



	void yukleYazilar() {
		yukleYazi[0] = "Kazandığın paralar ile yeni araçlar satın al.";
	}

	/// <summary>
	/// Draws the loading screen: background, bar frame, fill and tip marker, all from yukleOran.
	/// </summary>
	void yukleEk() {

		//arkaplan
		if (!haritaAcikYukle) {
			tex( TexTur.ZeminMin, "gui/tex/poster2",ex(0.5f),ey(0.5f),ex(1),ey(1));

		}
		// The fill maps yukleOran from 0 to 1 onto 0.036 to 0.962, e.g. 0.5 gives 0.036 + 0.463 =
		// 0.499, and stays 0 while nothing has loaded.
		yukleOran = Mathf.Clamp(yukleOran,0,1);
		float yukleOran2 = 0;
		if (yukleOran > 0) { yukleOran2 = 0.036f + yukleOran * 0.926f; }
		//çerçeve
		tex( TexTur.MerMin, "gui/yuklemebar_alt",ex(0.5f),ey(0.9f),ex(0.4f),0);
		texDol( TexTur.MerMin, "gui/yuklemebar",ex(0.5f),ey(0.9f),ex(0.4f),yukleOran2);
		// The tip x, 0.3 + 0.4 * fill, matches the bar's center 0.5 and width 0.4; its height
		// reuses onRect, which the texDol draw just above has set.
		if (yukleOran > 0.01f && yukleOran < 0.96f) { tex( TexTur.MerMin, "gui/yuklemebar_uc",ex(0.3f+0.4f*yukleOran2),ey(0.9f),0,onRect.height*0.13f);}

	}
	/// <summary>
	/// Anchored draw: with ScaleToFit and TexTur choosing which point of the box px, py gives.
	/// </summary>
	void tex(TexTur texTur, string ad, float px,float py,float bx,float by) {	tex(texTur,  ad,  px, py, bx, by,ScaleMode.ScaleToFit);   	}
	void tex(TexTur texTur, string ad, float px,float py,float bx,float by,ScaleMode scaleMode) {

		// A size of 0 is worked out from the texture's aspect, e.g. a 200x100 texture with by 50
		// gets bx 100.
		if (bx == 0) {
			Texture texture =  Resources.Load(ad) as Texture ;
			bx = ((float)texture.width / texture.height) * by;
		}
		if (by == 0) {
			Texture texture =  Resources.Load(ad) as Texture ;
			by = ((float)texture.height / texture.width) * bx;
		}
		float px2 = px;
		float py2 = py;
		float bx2 = bx;
		float by2 = by;
		// ZeminMin covers the box while keeping the texture's aspect: a 100x100 box with a 200x100
		// texture needs 100 extra width, so it draws 200x100 centered, reaching 50 past each side.
		if (texTur == TexTur.ZeminMin) {
			Texture2D texture =  Resources.Load(ad, typeof(Texture2D)) as Texture2D ;
			float boxeksisagag = -Mathf.Min(0,bx - texture.width * (by/texture.height));
			float boxeksisyukg =  -Mathf.Min(0,by - texture.height * (bx/texture.width));
			
			px2 = px - bx/2 - boxeksisagag/2;
			py2 = py - by/2 - boxeksisyukg/2;
			bx2 = bx + boxeksisagag;
			by2 = by + boxeksisyukg;
		}else if (texTur == TexTur.MerMin) {
			px2 = px - bx/2;
			py2 = py - by/2;
		}else if (texTur == TexTur.Sag) {
			
			// Sag treats px as the right edge and keeps py as the top.
			px2 = px - bx;
		}
		
		// Other TexTur values pass px, py through as the top-left corner.
		tex(ad, px2, py2, bx2, by2);
		
	}
	void tex(string  ad, float px,float py,float bx,float by) { tex(ad,  px, py, bx, by,ScaleMode.ScaleToFit); }
	/// <summary>
	/// Draws at a top-left corner and stores the rect in onRect, which the next ButonYap call tests
	/// against.
	/// </summary>
	void tex(string  ad, float px,float py,float bx,float by, ScaleMode scaleMode) {
		
		// Falls back to a RenderTexture when no Texture2D resource has that name.
		Texture texture =  Resources.Load(ad,typeof(Texture2D)) as Texture ;
		if (texture == null) {
			texture = Resources.Load(ad,typeof(RenderTexture)) as RenderTexture ;
		}


		if (bx==0) {//longsize'a göre biriyle bx=ta by belirlenmişse diğeri
			bx = ((float)texture.width/texture.height) * by;
		}
		if (by == 0) {
			by = ((float)texture.height/texture.width) * bx;
		}
		
		GUI.DrawTexture(new Rect(px,py,bx,by),texture,scaleMode);
		
		// onRect is set after drawing and holds the final sizes, also when one was worked out from
		// the aspect.
		onRect = new Rect(px,py,bx,by);
	}


	
	/// <summary>
	/// b is used as both width and height, so the fill is drawn in a square b box.
	/// </summary>
	void texDol(TexTur texTur, string ad, float px,float py,float b,float oran) {	texDol(texTur,  ad,  px, py, b, b,  oran);  }
	/// <summary>
	/// Centered fill bar: a group starting at the screen origin cuts the drawing off at px2 +
	/// bx*oran, so only the left oran part shows, e.g. bx 400 and oran 0.5 leave 200.
	/// </summary>
	void texDol(TexTur texTur, string ad, float px,float py,float bx,float by,float oran) {
		
		Texture texture =  Resources.Load(ad,typeof(Texture2D)) as Texture ;
		if (bx==0) {//longsize'a göre biriyle bx=ta by belirlenmişse diğeri
			bx = ((float)texture.width/texture.height) * by;
		}
		if (by == 0) {
			by = ((float)texture.height/texture.width) * bx;
		}
		
		float px2 = px- bx/2;
		float py2 = py- by/2;
		
		// The group starts at (0,0), so the coordinates inside it stay the same as on screen.
		GUI.BeginGroup(new Rect(0,0,px2+bx*oran,py2+by));
		tex(TexTur.MerMin,ad,  px, py, bx, by);
		GUI.EndGroup();
		
	}
	/// <summary>
	/// Top-left version: the cut uses bx, or by when bx is 0, as the width.
	/// </summary>
	void texDol(string ad, float px,float py,float bx,float by,float oran) {
		
		float b = bx;
		if (bx==0) {//longsize'a göre biriyle bx=ta by belirlenmişse diğeri
			b = by;
		}
		
		GUI.BeginGroup(new Rect(0,0,px+b*oran,py+b));
		tex(ad,  px, py, bx, by);
		GUI.EndGroup();
		
	}




	////yaz////
	void yaz(string yazi,Rect rect,float b,YazRenk renk) {					yaz(yazi,rect, b,renk,YazRenk.Yok,YazRenk.Yok,""); 				}
	/// <summary>
	/// Each overload fills the missing arguments, Yok colors, an empty icTexOnay and finally 0.23f,
	/// and passes on to the full yaz.
	/// </summary>
	void yaz(string yazi,Rect rect,float b,YazRenk renk,YazRenk cizgiRenk) {yaz(yazi,rect, b,renk,cizgiRenk,YazRenk.Yok,""); 	}
	void yaz(string yazi,Rect rect,float b,YazRenk renk,YazRenk cizgiRenk,YazRenk golgeRenk) {yaz(yazi,rect, b,renk,cizgiRenk,golgeRenk,""); 	}
	void yaz(string yazi,Rect rect,float b,YazRenk renk,YazRenk cizgiRenk,YazRenk golgeRenk,string icTexOnay) {yaz(yazi,rect, b,renk,cizgiRenk,golgeRenk,icTexOnay,0.23f); 	}
}
