/*
 * Draws a sliding content panel with Unity's immediate-mode GUI, which Unity only allows while
 * OnGUI is running. What the panel shows is picked each frame from three string fields: panelIslem
 * (the open staff panel), icerikEkranIslem (a tab or "uyariPanel") and panelUyariIslem (the
 * warning inside it). The screens cover buying vehicles, regions and minibuses, a promo-code and
 * key-shop tab, mission rewards, an animated forklift unload, repair slots, the warehouse list and
 * a vehicle's cargo list. Buttons change those strings and other shared fields, such as
 * panelUyari, panelEkranOnay and genScrD.kamDurumKlit, so the next frame draws a different screen.
 */
using UnityEngine;
using System;

public partial class guiScr : MonoBehaviour
{
	/// <summary>
	/// Runs every GUI pass. icerikEkranOnay is the open or closed target, and icerikEkranOran eases
	/// toward it, with 0 meaning closed and 1 meaning open.
	/// </summary>
	void icerikEkran()
	{
		if(icerikEkranOnay){
			// MoveTowards at 2 units per second goes from 0 to 1 in half a second. At 60 frames
			// per second each step adds about 0.033.
			icerikEkranOran=Mathf.MoveTowards(icerikEkranOran,1,(Time.deltaTime*2));
		}else{
			icerikEkranOran=Mathf.MoveTowards(icerikEkranOran,0,(Time.deltaTime*2));
		}

		
		// Nothing is drawn once the panel is fully closed, or while a mini panel is set. For
		// example, the "depoyukselt" upgrade button below sets miniPanelIslem, and that hides this
		// whole panel from the next frame on.
		if(icerikEkranOran!=0 && miniPanelIslem==string.Empty){
			// The group is offset by ex(1-icerikEkranOran), so the offset shrinks to ex(0) as the
			// ratio reaches 1. Every draw below is placed relative to this group until the
			// matching EndGroup at the end.
			GUI.BeginGroup(new Rect(ex((1-icerikEkranOran)),0,ex(10),ey(10)));

			// The left tab buttons are drawn here without the fourth argument, before the
			// background frame. The muhasebeci and depocu branches draw the same tabs again after
			// the frame, passing true. Neither set is drawn while the warning panel is open.
			if(panelIslem=="muhasebeci" && icerikEkranIslem!="uyariPanel"){
				icerikSolButon("tasit",0.32f,(icerikEkranIslem=="tasit"));
				icerikSolButon("dunya",0.47f,(icerikEkranIslem=="dunya"));
				icerikSolButon("anahtar",0.62f,(icerikEkranIslem=="anahtar"));
			}else if(panelIslem=="depocu" && icerikEkranIslem!="uyariPanel"){
				icerikSolButon("satis",0.32f,(icerikEkranIslem=="satis"));
				icerikSolButon("depo",0.47f,(icerikEkranIslem=="depo"));
			}
			
			// The warning panel uses a frame made of a stretched middle and two side pieces. Every
			// other screen uses the content frame, whose left edge is set from ey.
			if(icerikEkranIslem=="uyariPanel"){
				tex("gui/arayuz/uyaripanel_ic",ex(0.2f),ey(0.01f),ex(1)-ex(0.4f),ey(0.98f),ScaleMode.StretchToFill);
				tex("gui/arayuz/uyaripanel_sag",ex(1)-ex(0.2f),ey(0.01f),0,ey(0.98f));
				tex("gui/arayuz/uyaripanel_sol",ex(0.2f)-ey(0.09f),ey(0.01f),0,ey(0.98f));
			}else{
				tex("gui/arayuz/icerik_ic",ey(0.57f),ey(0.01f),ex(1),ey(0.98f),ScaleMode.StretchToFill);
				tex("gui/arayuz/icerik_sol",ey(0.48f),ey(0.01f),0,ey(0.98f));
			}
			
			if(panelIslem=="muhasebeci"){
				if(icerikEkranIslem=="uyariPanel"){
					if(panelUyariIslem=="tasit"){
						// The price key is the vehicle type joined with its number. For example,
						// "kamyon" and 3 give "kamyon3".
						tex(TexTur.MerMin,"objeGosterAna",ex(0.5f),ey(0.44f),ex(0.7f),ey(0.7f));
						
						//Para
						if(para>=tasitDeger[(tasitGosterAd+tasitGosterSay)]){
							tex(TexTur.MerMin,"gui/iconlar/ana_para",ex(0.5f),ey(0.66f),ex(0.12f),ey(0.12f));
							
							switch(tasitDeger[(tasitGosterAd+tasitGosterSay)]){
							case 0:
								yaz(dil.m[secDil+"_ucretsiz"],new Rect(ex(0.5f),ey(0.67f),0,ey(0.11f)),ey(1)/1200,YazRenk.Yesil,YazRenk.Beyaz);
								break;
							default:
								yaz(tasitDeger[(tasitGosterAd+tasitGosterSay)].ToString(),new Rect(ex(0.5f),ey(0.67f),0,ey(0.11f)),ey(1)/1200,YazRenk.Yesil,YazRenk.Beyaz);
								break;
							}
						}else{
							yaz(dil.m[secDil+"_yetersiz_anahtarile_odenecek"],new Rect(ex(0.5f),ey(0.77f),0,0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz,YazRenk.Yok,"gui/iconlar/ana_para",0.08f);
							tex(TexTur.MerMin,"gui/iconlar/ana_anahtar",ex(0.5f),ey(0.66f),ex(0.15f),ey(0.15f));
							yaz(paraAnahtar(tasitDeger[(tasitGosterAd+tasitGosterSay)]).ToString(),new Rect(ex(0.5f),ey(0.67f),0,ey(0.11f)),ey(1)/1200,YazRenk.AnahtarKoyuMavi,YazRenk.Beyaz,YazRenk.AnahtarAcikMavi);
						}
						
						// Each ButonYap check comes straight after the button it belongs to.
						// Confirm buys through tasitSatinAl, and cancel returns to the vehicle tab
						// and clears panelUyari.
						panelButon(dil.b[secDil+"_onayla"],YazRenk.KoyuYesil,new Vector2(ex(0.5f)+ey(0.15f),ey(0.84f)));
						
						if(ButonYap()){
							genScrD.tikSesIslem();
							tasitSatinAl();
							ogreticiTiklaVar=true;
						}
						
						panelButon(dil.b[secDil+"_iptal"],YazRenk.KoyuMavi,new Vector2(ex(0.5f)+ey(-0.15f),ey(0.84f)));
						
						if(ButonYap()){
							genScrD.tikSesIslem();
							icerikEkranIslem="tasit";
							panelUyari=false;
							
						}
						
					}else if(panelUyariIslem=="bolge"){
						
						// The region picture path is built from the region number, for example
						// "gui/Bolgeler/b3".
						tex(TexTur.MerMin,"gui/Bolgeler/b"+bolgeGosterSay,ex(0.5f),ey(0.375f),ex(0.68f),ey(0.45f));
						
						// There are three cases. The region is already owned (bolgeAlinan >= shown
						// number), or it is the next region and the player's level is high enough,
						// or else the level requirement is shown. For example, with bolgeAlinan 2
						// and region 3 shown, price and level both come from index 1.
						if(bolgeAlinan>=bolgeGosterSay){
							yaz(dil.m[secDil+"_bolgeye_giris_izni_var"],new Rect(0,ey(0.725f),ex(1),0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz);
							
							
							tex(TexTur.MerMin,"gui/iconlar/ana_onay",ex(0.5f),ey(0.665f),ex(0.09f),ey(0.09f));
							panelButon(dil.b[secDil+"_geri"],YazRenk.KoyuMavi,new Vector2(ex(0.5f),ey(0.84f)));
							
							if(ButonYap()){
								genScrD.tikSesIslem();
								icerikEkranIslem="dunya";
								panelUyari=false;
								
								// When genScrD.tasitObj exists, going back closes both panels and
								// the content screen and switches to the vehicle info screen. The
								// same reset is repeated for the cancel and back buttons below.
								if(genScrD.tasitObj!=null){
									panelEkranOnay=false;
									panelIslem=string.Empty;
									icerikEkranOnay=false;
									icerikEkranIslem=string.Empty;
									genScrD.kamDurumKlit=false;
									iconYonOnay=true;
									bilgiEkranIslem="tasit";
								}
							}
							
						}else if(bolgeAlinan+1==bolgeGosterSay && seviye>=bolgeSeviye[(bolgeAlinan-1)]){
							
							//fiyat ve anahtar
							if(para>=bolgeFiyat[(bolgeAlinan-1)]){
								//para
								yaz(dil.m[secDil+"_bolgeye_giris_izni_alinacak"],new Rect(0,ey(0.77f),ex(1),0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz);
								
								tex(TexTur.MerMin,"gui/iconlar/ana_para",ex(0.5f),ey(0.66f),ex(0.12f),ey(0.12f));
								yaz(bolgeFiyat[(bolgeAlinan-1)].ToString(),new Rect(ex(0.5f),ey(0.67f),0,ey(0.11f)),ey(1)/1200,YazRenk.Yesil,YazRenk.Beyaz);
							}else{
								
								yaz(dil.m[secDil+"_yetersiz_anahtarile_odenecek"],new Rect(ex(0.5f),ey(0.77f),0,0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz,YazRenk.Yok,"gui/iconlar/ana_para",0.08f);
								tex(TexTur.MerMin,"gui/iconlar/ana_anahtar",ex(0.5f),ey(0.66f),ex(0.15f),ey(0.15f));
								yaz(paraAnahtar(bolgeFiyat[(bolgeAlinan-1)]).ToString(),new Rect(ex(0.5f),ey(0.67f),0,ey(0.11f)),ey(1)/1200,YazRenk.AnahtarKoyuMavi,YazRenk.Beyaz,YazRenk.AnahtarAcikMavi);
							}
							
							
							
							// Confirm calls bolgeSatinAl and leaves any screen change to it.
							// Cancel returns to the world tab.
							panelButon(dil.b[secDil+"_onayla"],YazRenk.KoyuYesil,new Vector2(ex(0.5f)+ey(0.15f),ey(0.84f)));
							
							if(ButonYap()){
								genScrD.tikSesIslem();
								bolgeSatinAl();
							}
							
							panelButon(dil.b[secDil+"_iptal"],YazRenk.KoyuMavi,new Vector2(ex(0.5f)+ey(-0.15f),ey(0.84f)));
							
							if(ButonYap()){
								genScrD.tikSesIslem();
								icerikEkranIslem="dunya";
								panelUyari=false;
								
								if(genScrD.tasitObj!=null){
									panelEkranOnay=false;
									panelIslem=string.Empty;
									icerikEkranOnay=false;
									icerikEkranIslem=string.Empty;
									genScrD.kamDurumKlit=false;
									iconYonOnay=true;
									bilgiEkranIslem="tasit";
								}
							}
						}else{
							tex(TexTur.MerMin,"gui/iconlar/ana_yildiz",ex(0.5f),ey(0.66f),ex(0.09f),ey(0.09f));
							// bolgeGosterSay-2 points at the same table entry as bolgeAlinan-1
							// would for the next region. For example, region 3 reads
							// bolgeSeviye[1].
							yaz(string.Format(dil.m[secDil+"_.seviye"],bolgeSeviye[(bolgeGosterSay-2)].ToString()),new Rect(ex(0.5f),ey(0.66f),0,ey(0.11f)),ey(1)/1800,YazRenk.GriMavi,YazRenk.Beyaz);
							yaz(dil.m[secDil+"_bolgeye_giris_icin_seviye"],new Rect(0,ey(0.77f),ex(1),0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz);
							
							panelButon(dil.b[secDil+"_geri"],YazRenk.KoyuMavi,new Vector2(ex(0.5f),ey(0.84f)));
							
							if(ButonYap()){
								genScrD.tikSesIslem();
								icerikEkranIslem="dunya";
								panelUyari=false;
								
								if(genScrD.tasitObj!=null){
									panelEkranOnay=false;
									panelIslem=string.Empty;
									icerikEkranOnay=false;
									icerikEkranIslem=string.Empty;
									genScrD.kamDurumKlit=false;
									iconYonOnay=true;
									bilgiEkranIslem="tasit";
								}
							}
							
							
						}
					}
				}else{
					// These are the same tabs drawn after the background, with the fourth argument
					// set to true.
					icerikSolButon("tasit",0.32f,(icerikEkranIslem=="tasit"),true);
					icerikSolButon("dunya",0.47f,(icerikEkranIslem=="dunya"),true);
					icerikSolButon("anahtar",0.62f,(icerikEkranIslem=="anahtar"),true);
				}
			
				if(icerikEkranIslem=="tasit"){
					//tasit gosterim
					tex(TexTur.MerMin,"objeGosterAna",ey(0.25f)+ex(0.5f),ey(0.57f),ex(0.7f),ey(0.7f));
					tex(TexTur.MerMin,"gui/iconlar/but_beyazdik_sol",ey(0.58f),ey(0.55f),0,ey(0.17f));
					
					if(ButonYap()){
						genScrD.tikSesIslem();
						// The vehicle number is clamped to 1..10. Pressing left at 1 stays at 1,
						// and in that case the 3D preview is not reloaded, because
						// objeGosterAnaIslem runs only when the number really changes.
						int yeniSay=Mathf.Clamp((tasitGosterSay-1),1,10);
						if(yeniSay!=tasitGosterSay){
							objeGosterAnaIslem(true,ObjeGosterTur.Tasit,(tasitGosterAd+yeniSay));
						}
						tasitGosterSay=yeniSay;
					}
					
					tex(TexTur.MerMin,"gui/iconlar/but_beyazdik_sag",ex(1)-ey(0.08f),ey(0.55f),0,ey(0.17f));
					
					if(ButonYap()){
						genScrD.tikSesIslem();
						// The right arrow uses the same clamp. At 10 nothing changes, and the
						// preview is left as it is.
						int yeniSay=Mathf.Clamp((tasitGosterSay+1),1,10);
						if(yeniSay!=tasitGosterSay){
							objeGosterAnaIslem(true,ObjeGosterTur.Tasit,(tasitGosterAd+yeniSay));
						}
						tasitGosterSay=yeniSay;
					}
					
					// tasitAlinan holds how many vehicles of the shown type are owned. Owned
					// vehicles (shown number <= owned) get no label. The next one gets a price if
					// the player's level reaches tasitSeviye, and every other vehicle gets its
					// level requirement. For example, with 2 trucks owned and truck 3 shown, the
					// price is drawn when the level allows it.
					if(tasitAlinan[tasitGosterAd]+1<=tasitGosterSay){
						if(tasitAlinan[tasitGosterAd]+1==tasitGosterSay && seviye>=tasitSeviye[(tasitGosterAd+tasitGosterSay)]){
							tex(TexTur.MerMin,"gui/iconlar/ana_para",ey(0.25f)+ex(0.5f),ey(0.75f),ex(0.09f),ey(0.09f));
							
							switch(tasitDeger[(tasitGosterAd+tasitGosterSay)]){
							case 0:
								yaz(dil.m[secDil+"_ucretsiz"],new Rect(ey(0.25f)+ex(0.5f),ey(0.75f),0,ey(0.11f)),ey(1)/1800,YazRenk.Yesil,YazRenk.Beyaz);
								break;
							default:
								yaz(tasitDeger[(tasitGosterAd+tasitGosterSay)].ToString(),new Rect(ey(0.25f)+ex(0.5f),ey(0.75f),0,ey(0.11f)),ey(1)/1800,YazRenk.Yesil,YazRenk.Beyaz);
								break;
							}
						}else{
							tex(TexTur.MerMin,"gui/iconlar/ana_yildiz",ey(0.25f)+ex(0.5f),ey(0.75f),ex(0.09f),ey(0.09f));
							yaz(string.Format(dil.m[secDil+"_.seviye"],tasitSeviye[(tasitGosterAd+tasitGosterSay)].ToString()),new Rect(ey(0.25f)+ex(0.5f),ey(0.75f),0,ey(0.11f)),ey(1)/1800,YazRenk.GriMavi,YazRenk.Beyaz);
						}
					}
					
					// These are the three vehicle-type selectors, placed left, centre and right of
					// the content.
					icerikTasitButon("kamyon",-0.18f);
					icerikTasitButon("gemi",0);
					icerikTasitButon("ucak",0.18f);
					
				}else if(icerikEkranIslem=="dunya"){
					// Six region buttons go in three rows of two. i=0 gives regions 1 and 2 at y
					// 0.265, i=1 gives 3 and 4 at 0.5, and i=2 gives 5 and 6 at 0.735.
					for(int i=0;i<3;i++){
						icerikBolgeButon(((i*2)+1),(ey(0.25f)+ex(0.36f)),(ey(0.265f+(i*0.235f))));
						icerikBolgeButon(((i*2)+2),(ey(0.25f)+ex(0.66f)),(ey(0.265f+(i*0.235f))));
					}
					
				}else if(icerikEkranIslem=="anahtar"){
					tex(TexTur.MerMin,"gui/Arayuz/yazıalt",ey(0.25f)+ex(0.5f),ey(0.18f),ex(0.36f),0);
					
					// A transparent texture is laid over the text field. Tapping it while the
					// field still holds the localized placeholder clears the field and opens the
					// touch keyboard. Any other text is left untouched.
					tex("gui/saydam",(ey(0.25f)+ex(0.25f)),ey(0.18f)-ex(0.023f),ex(0.5f),ex(0.05f),ScaleMode.StretchToFill);
					if(ButonYap() && promosyonKodu==dil.m[secDil+"_promosyon_kodu"]){
						genScrD.tikSesIslem();
						promosyonKodu=string.Empty;
						TouchScreenKeyboard.Open(promosyonKodu, TouchScreenKeyboardType.Default);
					}
					
					// The control name set here is what GetNameOfFocusedControl checks below.
					GUI.SetNextControlName("promosyonKodu");
					// This changes the shared skin's textField style, so every text field drawn
					// after it with that skin uses this font size too.
					GUI.skin.textField.fontSize=(int)(ex(1)/40);
					promosyonKodu=GUI.TextField(new Rect((ey(0.25f)+ex(0.25f)),ey(0.15f),ex(0.5f),ey(0.06f)),promosyonKodu);
					
					// When the field loses focus and is empty, the placeholder text is put back.
					// This is what lets the tap check above see it again.
					if(GUI.GetNameOfFocusedControl()!="promosyonKodu" && promosyonKodu==string.Empty){
						promosyonKodu=dil.m[secDil+"_promosyon_kodu"];
					}
					
					// The key-shop buttons are drawn only after satinal reports it is set up.
					// Otherwise a message and a retry button are shown, and the retry calls
					// satinal.ayarla.
					if(satinal.satinalAyarlandi){
						
						// When ex(1)/ey(1) is above 1.4, the six buttons go into two rows of
						// three. Items 4 to 6 move to the second row at ey(1)-ey(0.32). For
						// example, i=4 sits in column 4-3=1, at x 0.3+0.21=0.51.
						if((ex(1)/ey(1))>1.4f){
							int satir=0;
							for(int i=0;i<6;i++){
								float satirY=ey(0.38f);
								if(i>2){
									satir=1;
									satirY=(satir*(ey(1)-ey(0.32f)));
								}
								icerikAnahtarButon((i+1),(ey(0.25f)+ex(0.3f+((i-(3*satir))*0.21f))),satirY,ex(0.2f));
							}
						}else{
							// Otherwise there are three rows of two, with ids 1..6 in the same
							// order as the region grid.
							for(int i=0;i<3;i++){
								icerikAnahtarButon(((i*2)+1),(ey(0.25f)+ex(0.36f)),(ey(0.32f+(i*0.21f))),ex(0.21f));
								icerikAnahtarButon(((i*2)+2),(ey(0.25f)+ex(0.66f)),(ey(0.32f+(i*0.21f))),ex(0.21f));
							}
						}
						
						
					}else{
						yaz(dil.m[secDil+"_magaza_baglanilamadi"],new Rect((ey(0.25f)+ex(0.5f)),ey(0.5f),0,0),ey(1)/1600,YazRenk.GriMavi,YazRenk.Beyaz);
						
						tex(TexTur.MerMin,"gui/iconlar/but_siyahbeyaz",(ey(0.25f)+ex(0.5f)),ey(0.58f),ey(0.21f),0);
						if(ButonYap()){
							satinal.ayarla();
						}
						yaz(dil.b[secDil+"_tekrar"],new Rect((ey(0.25f)+ex(0.5f)),ey(0.58f),0,0),ey(1)/2000,YazRenk.Beyaz,YazRenk.Gri);
					}
				}
				
			}else if(panelIslem=="sofor" || panelIslem=="kaptan" || panelIslem=="pilot"){
				if(icerikEkranIslem=="tasit"){
					//tasit gosterim
					
				}else if(icerikEkranIslem=="uyariPanel"){
					// This is the reward screen. For the vehicle named in seviyeGorevTasit, a
					// fixed "100" star reward is shown next to the money. gorevGet's "fiyatkabul"
					// value is cast to float and then truncated to int, so 152.7 shows as 152.
					if(panelUyariIslem=="gorevKazanc"){
						tex(TexTur.MerMin,"objeGosterAna",ex(0.5f),ey(0.44f),ex(0.67f),0);
						
						tex("gui/arayuz/beyazdeg",ex(0.165f),ey(0.5f),ex(1)-ex(0.33f),ey(0.2f),ScaleMode.StretchToFill);
						tex("gui/arayuz/beyazbos",ex(0.165f),ey(0.7f),ex(1)-ex(0.33f),ey(0.1f),ScaleMode.StretchToFill);
						
						if((tasitGosterAd+tasitGosterSay)==seviyeGorevTasit){
							tex(TexTur.MerMin,"gui/iconlar/ana_para",ex(0.4f),ey(0.65f),ex(0.09f),ey(0.08f));
							yaz(((int)((float)gorevGet((tasitGosterAd+tasitGosterSay),"fiyatkabul"))).ToString(),new Rect((ex(0.4f)-ey(0.15f)),ey(0.7f),ey(0.30f),0),ey(1)/1600,YazRenk.Yesil,YazRenk.Beyaz);
							
							tex(TexTur.MerMin,"gui/iconlar/ana_yildizmavi",ex(0.6f),ey(0.65f),ex(0.09f),ey(0.08f));
							yaz("100",new Rect((ex(0.6f)-ey(0.15f)),ey(0.7f),ey(0.30f),0),ey(1)/1600,YazRenk.AnahtarAcikMavi,YazRenk.Beyaz);
						}else{
							tex(TexTur.MerMin,"gui/iconlar/ana_para",ex(0.5f),ey(0.65f),ex(0.09f),ey(0.08f));
							yaz(((int)((float)gorevGet((tasitGosterAd+tasitGosterSay),"fiyatkabul"))).ToString(),new Rect((ex(0.5f)-ey(0.15f)),ey(0.7f),ey(0.30f),0),ey(1)/1600,YazRenk.Yesil,YazRenk.Beyaz);
						}
						
						
						
						yaz(dil.m[secDil+"_tasima_tamamladi_kazanc_al"],new Rect(0,ey(0.77f),ex(1),0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz);
						
						panelButon(dil.b[secDil+"_al"],YazRenk.KoyuYesil,new Vector2(ex(0.5f)+ey(0.15f),ey(0.84f)));
						
						// "Take" clears the screen through ekranAcIslem, calls objeGosterAnaIslem
						// without arguments and starts the kazancAlTasitaGit coroutine. "Back"
						// opens the panel that tasitKarakterCevir returns for the vehicle type.
						if(ButonYap()){
							genScrD.tikSesIslem();
							ekranAcIslem("",false,tasitGosterAd,tasitGosterSay);
							objeGosterAnaIslem();
							
							StartCoroutine(kazancAlTasitaGit());
							
							ogreticiTiklaVar=true;
						}
						
						panelButon(dil.b[secDil+"_geri"],YazRenk.KoyuMavi,new Vector2(ex(0.5f)+ey(-0.15f),ey(0.84f)));
						
						if(ButonYap()){
							genScrD.tikSesIslem();
							ekranAcIslem(tasitKarakterCevir(tasitGosterAd),true);
						}
					}else if(panelUyariIslem=="tasitGorev"){
						tex(TexTur.MerMin,"objeGosterAna",ex(0.5f),ey(0.44f),ex(0.67f),0);
						
						tex("gui/arayuz/beyazdeg",ex(0.165f),ey(0.5f),ex(1)-ex(0.33f),ey(0.2f),ScaleMode.StretchToFill);
						tex("gui/arayuz/beyazbos",ex(0.165f),ey(0.7f),ex(1)-ex(0.33f),ey(0.1f),ScaleMode.StretchToFill);
						
						if((tasitGosterAd+tasitGosterSay)==seviyeGorevTasit){
							// Here too, the seviyeGorevTasit vehicle shows the mission price and a
							// "100" star reward side by side, and other vehicles show the price
							// alone.
							yaz(" # "+" "+gorevGet((tasitGosterAd+tasitGosterSay),"fiyat"),new Rect((ex(0.39f)),ey(0.20f),0,0),ex(1)/1700,YazRenk.Yesil,YazRenk.Beyaz,YazRenk.Yok,"gui/iconlar/ana_para",0.08f);
							yaz(" # "+" "+"100",new Rect((ex(0.61f)),ey(0.20f),0,0),ex(1)/1700,YazRenk.AnahtarAcikMavi,YazRenk.Beyaz,YazRenk.Yok,"gui/iconlar/ana_yildizmavi",0.08f);
						}else{
							yaz(" # "+" "+gorevGet((tasitGosterAd+tasitGosterSay),"fiyat"),new Rect((ex(0.5f)),ey(0.20f),0,0),ex(1)/1700,YazRenk.Yesil,YazRenk.Beyaz,YazRenk.Yok,"gui/iconlar/ana_para",0.08f);
						}
						
						
						
						// The code handles three results. "bekle" means the cargo is waiting for a
						// carrier. An empty string means the time has run out. Any other text is
						// drawn as the remaining time.
						string zamansay=gorevZamanKalan((tasitGosterAd+tasitGosterSay));
						if(zamansay=="bekle"){
							tex(TexTur.MerMin,"gui/tasiticon/minibus",ex(0.29f),ey(0.38f),ey(0),ey(0.22f));
							tex(TexTur.MerMin,"gui/iconlar/ana_bekle",ex(0.29f),ey(0.48f),ey(0),ey(0.15f));
							yaz(dil.m[secDil+"_kargo_ulasti_tasimaci_bekleniyor"],new Rect(0,ey(0.77f),ex(1),0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz);
							
							// While haritaAcikYukle is set, none of this screen's buttons are
							// drawn.
							if(!haritaAcikYukle){
								
								panelButon(dil.b[secDil+"_tasimaci"],YazRenk.KoyuYesil,new Vector2(ex(0.5f)+ey(0.15f),ey(0.84f)));
								
								if(ButonYap()){
									genScrD.tikSesIslem();
									// This opens the carrier panel and moves genScrD.otoKamPoz to
									// the fixed point (29, 0, 41).
									ekranAcIslem("tasiyici",true);
									genScrD.otoKamPoz=new Vector3(29,0,41);
								}
							}
							
							if(!haritaAcikYukle){
								panelButon(dil.b[secDil+"_bekle"],YazRenk.KoyuMavi,new Vector2(ex(0.5f)+ey(-0.15f),ey(0.84f)));
								
								if(ButonYap()){
									genScrD.tikSesIslem();
									
									// This scans kamyon1..10, gemi1..10 and ucak1..10 for missions
									// with bekle==1 that are not themselves waiting. Later matches
									// overwrite earlier ones, so the highest number wins, and
									// within one number ucak beats gemi beats kamyon. For example,
									// kamyon2 and gemi5 give gemi5. With no match, the shown
									// vehicle stays the same.
									for(int i=1;i<=10;i++){
										if((int)gorevGet("kamyon"+i,"bekle")==1 && gorevZamanKalan(("kamyon"+i))!="bekle"){
											tasitGosterAd="kamyon";
											tasitGosterSay=i;
										}
										if((int)gorevGet("gemi"+i,"bekle")==1 && gorevZamanKalan(("gemi"+i))!="bekle"){
											tasitGosterAd="gemi";
											tasitGosterSay=i;
										}
										if((int)gorevGet("ucak"+i,"bekle")==1 && gorevZamanKalan(("ucak"+i))!="bekle"){
											tasitGosterAd="ucak";
											tasitGosterSay=i;
										}
									}
									
									objeGosterAnaIslem(true,ObjeGosterTur.GorevBekle,(tasitGosterAd+tasitGosterSay));
								}
							}
						}else{
							
							tex(TexTur.MerMin,"gui/iconlar/ana_bekle",ex(0.5f),ey(0.64f),ey(0),ey(0.10f));
							if(zamansay!=string.Empty){
								yaz(zamansay,new Rect(ex(0.5f)-ey(0.2f),ey(0.71f),ey(0.4f),0),ey(1)/1200,YazRenk.GriMavi);
							}else if(PlayerPrefs.GetInt("ogretici")!=100){
								yaz(dil.m[secDil+"_bitir_butonuna_dokun"],new Rect(ex(0.5f)-ey(0.2f),ey(0.71f),ey(0.4f),0),ey(1)/1800,YazRenk.GriMavi);
							}
							
							yaz(dil.m[secDil+"_kargo_aractan_indiriliyor"],new Rect(0,ey(0.77f),ex(1),0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz);
							
							if(!haritaAcikYukle){
								panelButon(dil.b[secDil+"_bitir"],YazRenk.KoyuYesil,new Vector2(ex(0.5f)+ey(0.15f),ey(0.84f)));
								
								// Finish moves to the forklift warning and loads the forklift
								// preview.
								if(ButonYap()){
									genScrD.tikSesIslem();
									panelUyariIslem="forklift";
									objeGosterAnaIslem(true,ObjeGosterTur.Fork);
									
									ogreticiTiklaVar=true;
								}
								
								// Once the time is up and "ogretici" is 100, the screen switches
								// straight to the reward in the same frame, without waiting for a
								// tap.
								if(zamansay==string.Empty && PlayerPrefs.GetInt("ogretici")==100){
									panelUyariIslem="gorevKazanc";
									objeGosterAnaIslem(true,ObjeGosterTur.GorevBekle,(tasitGosterAd+tasitGosterSay));
								}
							}
							
							
							if(!haritaAcikYukle){
								panelButon(dil.b[secDil+"_geri"],YazRenk.KoyuMavi,new Vector2(ex(0.5f)+ey(-0.15f),ey(0.84f)));
								
								if(ButonYap()){
									genScrD.tikSesIslem();
									ekranAcIslem(tasitKarakterCevir(tasitGosterAd),true);
								}
							}
						}
						
					}else if(panelUyariIslem=="forklift"){
						// objeForkOnay means the forklift animation is running. The phase is
						// decided by whether the cargo transform is already parented to the
						// forklift's "forklift_kepce" child.
						if(objeForkOnay){
							tex(TexTur.MerMin,"objeGosterAna",ex(0.5f),ey(0.5f),ex(0.67f),0);
							
							tex("gui/arayuz/beyazdeg",ex(0.165f),ey(0.56f),ex(1)-ex(0.33f),ey(0.2f),ScaleMode.StretchToFill);
							tex("gui/arayuz/beyazbos",ex(0.165f),ey(0.76f),ex(1)-ex(0.33f),ey(0.1f),ScaleMode.StretchToFill);
							
							Transform kepce=objeForkObj.transform.Find("forklift_kepce");
							
							// Second phase: the cargo is on the fork. The forklift drives toward
							// objeForkKargoPoz at 1 unit per second, keeping its own height, turns
							// toward it, and lowers the fork's local y toward 0.
							if(kepce.Equals(objeForkKargoObj.parent)){
								objeForkObj.transform.position=Vector3.MoveTowards(objeForkObj.transform.position,new Vector3(objeForkKargoPoz.x,objeForkObj.transform.position.y,objeForkKargoPoz.z),Time.deltaTime);
								objeForkObj.transform.rotation=Quaternion.Lerp(objeForkObj.transform.rotation,Quaternion.LookRotation(new Vector3(objeForkKargoPoz.x,objeForkObj.transform.position.y,objeForkKargoPoz.z)-objeForkObj.transform.position),Time.deltaTime*4);
								
								kepce.localPosition=Vector3.Lerp(kepce.localPosition,new Vector3(kepce.localPosition.x,0,kepce.localPosition.z),Time.deltaTime);
								
								// Within 1 unit of the target, "tasimazaman" is set to a time five
								// months before now. Once "ogretici" is 100, anahtarIslem is
								// started with the mission's key cost negated. The screen then
								// switches to the reward and the animation stops.
								if(Vector3.Distance(objeForkObj.transform.position,objeForkKargoPoz)<1){
									gorevSet((tasitGosterAd+tasitGosterSay),"tasimazaman",DateTime.Now.AddMonths(-5).ToString());
									
									if(PlayerPrefs.GetInt("ogretici")==100){
										StartCoroutine(anahtarIslem(-sureAnahtar((float)gorevGet((tasitGosterAd+tasitGosterSay),"sure")),Vector2.zero));
									}
									
									panelUyariIslem="gorevKazanc";
									objeForkOnay=false;
									objeGosterAnaIslem(true,ObjeGosterTur.GorevBekle,(tasitGosterAd+tasitGosterSay));
									ogreticiTiklaVar=true;
								}
							}else{
								// First phase: the forklift drives toward objeForkTasitPoz and
								// raises the fork toward local y 0.06. Within 0.8 units the cargo
								// is parented to the fork, and that starts the second phase on the
								// next frame.
								objeForkObj.transform.position=Vector3.MoveTowards(objeForkObj.transform.position,new Vector3(objeForkTasitPoz.x,objeForkObj.transform.position.y,objeForkTasitPoz.z),Time.deltaTime);
								objeForkObj.transform.rotation=Quaternion.Lerp(objeForkObj.transform.rotation,Quaternion.LookRotation(new Vector3(objeForkTasitPoz.x,objeForkObj.transform.position.y,objeForkTasitPoz.z)-objeForkObj.transform.position),Time.deltaTime*4);
								
								kepce.localPosition=Vector3.Lerp(kepce.localPosition,new Vector3(kepce.localPosition.x,0.06f,kepce.localPosition.z),Time.deltaTime);
								
								if(Vector3.Distance(objeForkObj.transform.position,objeForkTasitPoz)<0.8f){
									objeForkKargoObj.parent=kepce;
								}
							}
							
						}else{
							tex(TexTur.MerMin,"objeGosterAna",ex(0.5f),ey(0.44f),ex(0.67f),0);
							
							tex("gui/arayuz/beyazdeg",ex(0.165f),ey(0.46f),ex(1)-ex(0.33f),ey(0.2f),ScaleMode.StretchToFill);
							tex("gui/arayuz/beyazbos",ex(0.165f),ey(0.66f),ex(1)-ex(0.33f),ey(0.1f),ScaleMode.StretchToFill);
							
							yaz(dil.m[secDil+"_forklift_icin_kullanilacak"],new Rect((ex(0.5f)),ey(0.77f),0,0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz,YazRenk.Yok,"gui/iconlar/ana_anahtar",0.08f);
							
							tex(TexTur.MerMin,"gui/iconlar/ana_anahtar",ex(0.5f),ey(0.66f),ex(0.15f),ey(0.15f));
							// The forklift costs keys, worked out by sureAnahtar from the
							// mission's "sure" value, only once "ogretici" is 100. Before that it
							// is shown as free.
							if(PlayerPrefs.GetInt("ogretici")==100){
								yaz(sureAnahtar((float)gorevGet((tasitGosterAd+tasitGosterSay),"sure")).ToString(),new Rect(ex(0.5f),ey(0.67f),0,ey(0.11f)),ey(1)/1200,YazRenk.AnahtarKoyuMavi,YazRenk.Beyaz,YazRenk.AnahtarAcikMavi);
							}else{
								yaz(dil.m[secDil+"_ucretsiz"],new Rect((ex(0.5f)),ey(0.67f),0,ey(0.11f)),ey(1)/1200,YazRenk.AnahtarKoyuMavi,YazRenk.Beyaz,YazRenk.AnahtarAcikMavi);
							}
							
							panelButon(dil.b[secDil+"_onayla"],YazRenk.KoyuYesil,new Vector2(ex(0.5f)+ey(0.15f),ey(0.84f)));
							
							if(ButonYap()){
								genScrD.tikSesIslem();
								
								// The animation starts if the tutorial value is not 100 or if
								// there are enough keys. Otherwise the muhasebeci panel opens on
								// its key tab, and setting icerikEkranIslem after ekranAcIslem
								// makes sure the anahtar tab is the one shown.
								if(PlayerPrefs.GetInt("ogretici")!=100
								   || anahtar>=sureAnahtar((float)gorevGet((tasitGosterAd+tasitGosterSay),"sure"))){
									
									objeForkOnay=true;
									objeGosterAnaIslem(true,ObjeGosterTur.GorevBekle,(tasitGosterAd+tasitGosterSay));
								}else{
									ekranAcIslem("muhasebeci",true);
									icerikEkranIslem="anahtar";
									panelUyari=false;
								}
								
								ogreticiTiklaVar=true;
							}
							
							panelButon(dil.b[secDil+"_iptal"],YazRenk.KoyuMavi,new Vector2(ex(0.5f)+ey(-0.15f),ey(0.84f)));
							
							if(ButonYap()){
								genScrD.tikSesIslem();
								// Cancel returns to the mission-wait warning and reloads that
								// mission's preview.
								panelUyariIslem="tasitGorev";
								objeGosterAnaIslem(true,ObjeGosterTur.GorevBekle,(tasitGosterAd+tasitGosterSay));
							}
						}
					}
				}
			
			}else if(panelIslem=="sismanusta"){
				//tasit gosterim
				tex(TexTur.MerMin,"objeGosterAna",ey(0.25f)+ex(0.5f),ey(0.45f),ey(0),ey(0.48f));
				
				// The truck selector is always shown. Ship and plane selectors appear only if at
				// least one of that type is owned, and the buttons are centred for their count:
				// three at -0.18, 0 and 0.18, two at ±0.09, one at 0.
				if(tasitAlinan["gemi"]>0 && tasitAlinan["ucak"]>0){
					icerikTasitButon("kamyon",-0.18f);
					icerikTasitButon("gemi",0);
					icerikTasitButon("ucak",0.18f);
				}else if(tasitAlinan["gemi"]>0){
					icerikTasitButon("kamyon",-0.09f);
					icerikTasitButon("gemi",0.09f);
				}else if(tasitAlinan["ucak"]>0){
					icerikTasitButon("kamyon",-0.09f);
					icerikTasitButon("ucak",0.09f);
				}else{
					icerikTasitButon("kamyon",0);
				}
				
				// The left arrow is hidden on the first vehicle. The right arrow is shown only
				// while the shown number is below the owned count, so only owned vehicles can be
				// browsed. Each change refreshes the part list through tamirObjeTasitListele.
				if(tasitGosterSay!=1){
					tex(TexTur.MerMin,"gui/iconlar/but_beyazdik_sol",ey(0.58f),ey(0.37f),0,ey(0.17f));
					
					if(ButonYap()){
						genScrD.tikSesIslem();
						int yeniSay=Mathf.Clamp((tasitGosterSay-1),1,10);
						if(yeniSay!=tasitGosterSay){
							objeGosterAnaIslem(true,ObjeGosterTur.Tasit,(tasitGosterAd+yeniSay));
						}
						tasitGosterSay=yeniSay;
						
						tamirObjeTasitListele(tasitGosterAd,tasitGosterSay);
					}
				}
				
				if(tasitGosterSay<tasitAlinan[tasitGosterAd]){
					tex(TexTur.MerMin,"gui/iconlar/but_beyazdik_sag",ex(1)-ey(0.08f),ey(0.37f),0,ey(0.17f));
					
					if(ButonYap()){
						genScrD.tikSesIslem();
						int yeniSay=Mathf.Clamp((tasitGosterSay+1),1,10);
						if(yeniSay<=tasitAlinan[tasitGosterAd]){
							if(yeniSay!=tasitGosterSay){
								objeGosterAnaIslem(true,ObjeGosterTur.Tasit,(tasitGosterAd+yeniSay));
							}
							tasitGosterSay=yeniSay;
							
							tamirObjeTasitListele(tasitGosterAd,tasitGosterSay);
						}
					}
				}
				
				//derece
				int tamirYuvaSay=(int)Mathf.Clamp((((1.19f-(float)tamirGet("derece",(tasitGosterAd+tasitGosterSay)))*10)/2),0,5);
				tex(TexTur.MerMin,"gui/arayuz/tasit_derece",ey(0.25f)+ex(0.5f),ey(0.59f),ey(0),ey(0.08f));
				// The fill argument is 0.132+0.832*d, which runs from 0.132 at d=0 to 0.964 at
				// d=1.
				texDol(TexTur.MerMin,"gui/arayuz/tasit_derece_ust",ey(0.25f)+ex(0.5f),ey(0.59f),ey(0),ey(0.08f),0.132f+(0.832f*(float)tamirGet("derece",(tasitGosterAd+tasitGosterSay))));
				
				if(tamirYuvaSay==0){
					//saglam
					tex(TexTur.MerMin,"gui/iconlar/ana_onay",ey(0.25f)+ex(0.5f),ey(0.70f),ey(0),ey(0.15f));
					yaz(dil.m[secDil+"_tasit_saglam"],new Rect(ey(0.25f)+ex(0.5f),ey(0.77f),0,0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz);
				}else{
					// The slots are centered around 0.5 with 0.12 spacing. For example,
					// tamirYuvaSay 3 starts at 0.38 and places slots at 0.38, 0.5 and 0.62.
					float yuvaX=0.5f-((tamirYuvaSay-1)*0.06f);
					
					for(int i=0;i<tamirYuvaSay;i++){
						// For kamyon1, the fifth slot is a free kick repair that uses no part from
						// the warehouse. Because i==4 is always the last slot, yuvaX does not need
						// to advance here.
						if(i==4 && (tasitGosterAd+tasitGosterSay)=="kamyon1"){
							tex(TexTur.MerMin,"gui/arayuz/tamirarka",ey(0.25f)+ex(yuvaX),ey(0.74f),ey(0),ey(0.19f));
							if(ButonYap()){
								genScrD.tikSesIslem();
								
								tamirSet("derece",(tasitGosterAd+tasitGosterSay),((float)tamirGet("derece",(tasitGosterAd+tasitGosterSay))+0.2f));
							}
							
							tex(TexTur.MerMin,"gui/iconlar/ana_tekme",ey(0.25f)+ex(yuvaX),ey(0.707f),ey(0),ey(0.13f));
							yaz(dil.m[secDil+"_ucretsiz"],new Rect(ey(0.25f)+ex(yuvaX),ey(0.778f),0,0),ex(1)/3000,YazRenk.Yesil);
						}else{
							// A part slot can be pressed only when the warehouse holds at least
							// one of that part. For kamyon1 at d<=0 every part slot is greyed, so
							// only the free kick slot can raise d.
							if(tamirObjTasitDepodaOlan[i]>0 && !((tasitGosterAd+tasitGosterSay)=="kamyon1" && (float)tamirGet("derece",(tasitGosterAd+tasitGosterSay))<=0)){
								tex(TexTur.MerMin,"gui/arayuz/tamirarka",ey(0.25f)+ex(yuvaX),ey(0.74f),ey(0),ey(0.19f));
								if(ButonYap()){
									genScrD.tikSesIslem();
									
									tamirSet("derece",(tasitGosterAd+tasitGosterSay),((float)tamirGet("derece",(tasitGosterAd+tasitGosterSay))+0.2f));
									// A repair adds 0.2 to d, removes one "tamir"+type+part item
									// from the warehouse and hands slot i to
									// tamirObjeTasitSilEkle.
									ticaretDepoCikart(("tamir"+tasitGosterAd+tamirObjeTasitListe[i]));
									
									tamirObjeTasitSilEkle(tasitGosterAd,tasitGosterSay,i);
								}
							}else{
								tex(TexTur.MerMin,"gui/arayuz/tamirarka_siyahbeyaz",ey(0.25f)+ex(yuvaX),ey(0.74f),ey(0),ey(0.19f));
							}
							tex(TexTur.MerMin,"gui/ticaretobje/tamir"+tasitGosterAd+tamirObjeTasitListe[i],ey(0.25f)+ex(yuvaX),ey(0.707f),ey(0),ey(0.17f));
							
							// The stock counter is drawn as the warehouse count followed by "/1".
							// Counts of 10 or more are shifted less, 0.01 instead of 0.016, to fit
							// the extra digit. A count of 0 is red and 1 or more is green.
							yaz("/1",new Rect(ey(0.25f)+ex(yuvaX+0.005f),ey(0.778f),0,0),ex(1)/3000,YazRenk.Gri);
							
							float sayiKaydir=0f;
							if(tamirObjTasitDepodaOlan[i]>9){ sayiKaydir=0.01f; }else{ sayiKaydir=0.016f; }
							YazRenk sayiRenk=YazRenk.Kirmizi;
							if(tamirObjTasitDepodaOlan[i]>=1){ sayiRenk=YazRenk.Yesil; }
							yaz(tamirObjTasitDepodaOlan[i].ToString(),new Rect(ey(0.25f)+ex(yuvaX-sayiKaydir),ey(0.778f),0,0),ex(1)/3000,sayiRenk);
							
							yuvaX+=0.12f;
						}
					}
				}
				
			}else if(panelIslem=="tasiyici"){
				//tasiyicilik icin minibus
				if(icerikEkranIslem=="uyariPanel"){
					// This is the carrier minibus purchase. Its price is read from
					// minibusFiyat[minibusAlinan-1] and shown in keys. Confirm calls
					// minibusSatinAl.
					tex(TexTur.MerMin,"objeGosterAna",ex(0.5f),ey(0.44f),ex(0.7f),ey(0.7f));
					
					yaz(dil.m[secDil+"_tasimaci_alinacak"],new Rect(0,ey(0.77f),ex(1),0),ey(1)/2000,YazRenk.GriMavi,YazRenk.Beyaz);
					
					tex(TexTur.MerMin,"gui/iconlar/ana_anahtar",ex(0.5f),ey(0.66f),ex(0.15f),ey(0.15f));
					yaz(minibusFiyat[(minibusAlinan-1)].ToString(),new Rect(ex(0.5f),ey(0.67f),0,ey(0.11f)),ey(1)/1200,YazRenk.AnahtarKoyuMavi,YazRenk.Beyaz,YazRenk.AnahtarAcikMavi);
					
					panelButon(dil.b[secDil+"_onayla"],YazRenk.KoyuYesil,new Vector2(ex(0.5f)+ey(0.15f),ey(0.84f)));
					
					if(ButonYap()){
						genScrD.tikSesIslem();
						minibusSatinAl();
					}
					
					panelButon(dil.b[secDil+"_iptal"],YazRenk.KoyuMavi,new Vector2(ex(0.5f)+ey(-0.15f),ey(0.84f)));
					
					// Cancel closes only the content screen. It clears panelUyari and
					// genScrD.kamDurumKlit and leaves panelIslem as it is.
					if(ButonYap()){
						genScrD.tikSesIslem();
						icerikEkranOnay=false;
						icerikEkranIslem=string.Empty;
						panelUyari=false;
						genScrD.kamDurumKlit=false;
					}
					
				}
				
			}else if(panelIslem=="depocu"){
				icerikSolButon("satis",0.32f,(icerikEkranIslem=="satis"),true);
				icerikSolButon("depo",0.47f,(icerikEkranIslem=="depo"),true);
				
				if(icerikEkranIslem=="satis"){
					// The six sale buttons use zero-based ids 0..5, unlike the region grid's 1..6.
					for(int i=0;i<3;i++){
						icerikSatisButon(((i*2)),(ey(0.25f)+ex(0.36f)),(ey(0.265f+(i*0.235f))));
						icerikSatisButon(((i*2)+1),(ey(0.25f)+ex(0.66f)),(ey(0.265f+(i*0.235f))));
					}
				}else if(icerikEkranIslem=="depo"){
					// The inner group clips the scrolling list. icerikSliderIslemler receives the
					// item count and 3 per row, and icerikSliderOran then shifts every row up.
					GUI.BeginGroup(new Rect(0,ey(0.165f),ex(10),ey(0.77f)));
					icerikSliderIslemler(depoListe.Count,3);
					float satirY=ey(0.02f)-icerikSliderOran;
					int sutun=0;
					for(int i=0;i<depoListe.Count;i++){
						// Every third item starts a new row ex(0.2) lower and goes back to column
						// 0. For example, i=4 lands in row 1, column 1.
						if(i>0 && (i%3)==0){ satirY+=ex(0.2f); sutun=0; }
						Rect kutu=new Rect((ey(0.25f)+ex(0.29f+(sutun*0.21f))),(ex(0.09f)+satirY),ex(0.18f),0);
						tex(TexTur.MerMin,"gui/Arayuz/objearka",kutu.x,kutu.y,kutu.width,kutu.height);
						tex(TexTur.MerMin,"gui/ticaretobje/"+depoListe[i],kutu.x,kutu.y,kutu.width,kutu.height);
						
						yaz(dil.to[secDil+"_"+depoListe[i]],new Rect(kutu.x,(kutu.y+ex(0.069f)),0,0),ex(1)/3500,YazRenk.Gri);
						
						tex(TexTur.MerMin,"gui/iconlar/but_kirmizi_carpi",(kutu.x-ex(0.072f)),(kutu.y-ex(0.07f)),ex(0.05f),0);
						yaz(("x"+depoListesay[i]),new Rect((kutu.x+ex(0.055f)),(kutu.y-ex(0.066f)),0,0),ex(1)/2800,YazRenk.Gri,YazRenk.Beyaz);
						
						if(ButonYap()){
							// A press counts only if the pointer is inside the visible list area,
							// so items scrolled out of the clip can't be removed.
							// Input.mousePosition has its origin at the bottom left while GUI
							// rects start at the top left, so y is flipped with Screen.height.
							Rect gorunurAlan=new Rect((0),ey(0.03f),ex(1),ey(0.64f));
							if(gorunurAlan.Contains(new Vector2(Input.mousePosition.x,(Screen.height-Input.mousePosition.y)))){
								genScrD.tikSesIslem();
								ticaretDepoCikart(((string)depoListe[i]));
							}
						}
						sutun++;
					}
					GUI.EndGroup();
					
					tex("gui/arayuz/beyazdeg_ters",ey(0.51f),ey(0.16f),ex(1),ey(0.04f),ScaleMode.StretchToFill);
					tex("gui/arayuz/beyazdeg",ey(0.51f),ey(0.84f),ex(1),ey(0.10f),ScaleMode.StretchToFill);
					
					tex(TexTur.MerMin,"gui/Arayuz/depo_derece",ey(0.25f)+ex(0.5f),ey(0.16f),ey(0.45f),0);
					// The float cast keeps the ratio from becoming integer division. For example,
					// 20 of 40 gives 0.5, and the fill becomes 0.04+0.93*0.5=0.505.
					texDol(TexTur.MerMin,"gui/Arayuz/depo_derece_ust",ey(0.25f)+ex(0.5f),ey(0.16f),ey(0.45f),0,0.04f+(0.93f*((float)depoDoluSay/ticaretDepoAlinan)));
					
					yaz(depoDoluSay+"/"+ticaretDepoAlinan,new Rect(ey(0.25f)+ex(0.5f),ey(0.16f),0,0),ey(1)/1700,YazRenk.Beyaz,YazRenk.GriMavi);
					
					//yukselt
					if(ticaretDepoAlinan<80){
						tex(TexTur.MerMin,"gui/iconlar/but_yesil",ey(0.25f)+ex(0.74f),ey(0.16f),ey(0.14f),0);
						if(ButonYap()){
							genScrD.tikSesIslem();
							
							panelEkranOnay=true;
							miniPanelIslem="depoyukselt";
							panelEkranOran=0;
						}
						
						// Labels longer than 9 characters use the larger divisor 2800, so
						// ey(1)/2800 gives a smaller text size than ey(1)/2500.
						float yaziBolen=2500;
						if(dil.b[secDil+"_yukselt"].Length>9){
							yaziBolen=2800;
						}
						
						yaz(dil.b[secDil+"_yukselt"],new Rect((ey(0.25f)+ex(0.74f)),ey(0.16f),0,0),ey(1)/yaziBolen,YazRenk.Beyaz,YazRenk.KoyuYesil);
					}
					
				}
			}

			
			
			//tasit depoya gider
			if(icerikEkranIslem=="uyariPanel" && panelUyariIslem=="tasitDepo"){
				GUI.BeginGroup(new Rect(0,ey(0.16f),ex(100),ey(0.7f)));
				
				icerikSliderIslemler(depoListe.Count,3);
				float satirY=ey(0.02f)-icerikSliderOran;
				int sutun=0;
				for(int i=0;i<depoListe.Count;i++){
					if(i>0 && (i%3)==0){ satirY+=ex(0.2f); sutun=0; }
					Rect kutu=new Rect((ex(0.29f+(sutun*0.21f))),(ex(0.09f)+satirY),ex(0.18f),0);
					tex(TexTur.MerMin,"gui/Arayuz/objearka",kutu.x,kutu.y,kutu.width,kutu.height);
					tex(TexTur.MerMin,"gui/ticaretobje/"+depoListe[i],kutu.x,kutu.y,kutu.width,kutu.height);
					
					yaz(dil.to[secDil+"_"+depoListe[i]],new Rect(kutu.x,(kutu.y+ex(0.069f)),0,0),ex(1)/3500,YazRenk.Gri);
					
					tex(TexTur.MerMin,"gui/iconlar/but_kirmizi_carpi",(kutu.x-ex(0.072f)),(kutu.y-ex(0.07f)),ex(0.05f),0);
					
					if(ButonYap()){
						Rect gorunurAlan=new Rect((0),ey(0.02f),ex(1),ey(0.6f));
						if(gorunurAlan.Contains(new Vector2(Input.mousePosition.x,(Screen.height-Input.mousePosition.y)))){
							genScrD.tikSesIslem();
							// The X button removes the item from the vehicle's cargo. The list is
							// then rebuilt from ticaretTasitDepoObje for the shown vehicle, so
							// depoListe.Count can shrink while the loop is still running.
							ticaretTasitDepoCikart((tasitGosterAd+tasitGosterSay),((string)depoListe[i]));
							depoListele(ticaretTasitDepoObje[(tasitGosterAd+tasitGosterSay)]);
							
							// When the cargo is empty, the screen closes. panelEkranOnay is
							// cleared only when no staff panel is open, so an open staff panel
							// stays on screen.
							if(depoListe.Count==0){
								if(panelIslem==string.Empty){
									panelEkranOnay=false;
								}
								
								icerikEkranOnay=false;
								icerikEkranIslem=string.Empty;
								panelUyari=false;
								panelUyariIslem=string.Empty;
								genScrD.kamDurumKlit=false;
							}
						}
					}
					
					tex(TexTur.MerMin,"gui/iconlar/but_yesil",kutu.x,(kutu.y+ex(0.044f)),ex(0.12f),0);
					yaz(dil.b[secDil+"_depola"],new Rect(kutu.x,(kutu.y+ex(0.044f)),0,0),ey(1)/2000,YazRenk.Beyaz,YazRenk.KoyuYesil);
					
					if(ButonYap()){
						Rect gorunurAlan=new Rect((0),ey(0.02f),ex(1),ey(0.6f));
						if(gorunurAlan.Contains(new Vector2(Input.mousePosition.x,(Screen.height-Input.mousePosition.y)))){
							genScrD.tikSesIslem();
							
							// The item name is saved before depoListele rebuilds depoListe,
							// because afterwards index i may point at another item. The coroutine
							// below needs the stored item's picture.
							string depoobjelistede=(depoListe[i].ToString());
							
							// Storing happens only if ticaretDepoAlinan... ticaretDepoEkle accepts
							// the item. Otherwise the localized warehouse-full message is shown
							// with mesajEkranOran set to 1.4 and nothing is removed.
							if(ticaretDepoEkle(depoListe[i].ToString())){
								ticaretTasitDepoCikart((tasitGosterAd+tasitGosterSay),((string)depoListe[i]));
								depoListele(ticaretTasitDepoObje[(tasitGosterAd+tasitGosterSay)]);
								
								StartCoroutine(ozelKazancIslem(1,new Vector2(ax(kutu.x),0.16f+ax(kutu.y)),"gui/ticaretobje/"+(depoobjelistede),0f));
							}else{
								mesajEkranMesaj=dil.m[secDil+"_depo_dolu"];
								mesajEkranOran=1.4f;
								mesajEkranPoz=new Vector2(ex(0.5f),ex(0.055f));
							}
							
							if(depoListe.Count==0){
								if(panelIslem==string.Empty){
									panelEkranOnay=false;
								}
								
								icerikEkranOnay=false;
								icerikEkranIslem=string.Empty;
								panelUyari=false;
								panelUyariIslem=string.Empty;
								genScrD.kamDurumKlit=false;
							}
						}
					}
					
					// The count label is drawn only when depoListesay has an entry for i.
					if(i<depoListesay.Count){
						yaz(("x"+depoListesay[i]),new Rect((kutu.x+ex(0.055f)),(kutu.y-ex(0.066f)),0,0),ex(1)/2500,YazRenk.Gri,YazRenk.Beyaz);
					}
					
					sutun++;
				}
				
				GUI.EndGroup();
				
				tex("gui/arayuz/beyazdeg_ters",ex(0.17f),ey(0.16f),ex(0.66f),ey(0.04f),ScaleMode.StretchToFill);
				tex("gui/arayuz/beyazdeg",ex(0.17f),ey(0.78f),ex(0.66f),ey(0.10f),ScaleMode.StretchToFill);
				
				panelButon(dil.b[secDil+"_geri"],YazRenk.KoyuMavi,new Vector2(ex(0.5f),ey(0.84f)));
				
				// Back closes the content screen and clears the warning state. As with emptying
				// the list, the staff panel stays open if one is set.
				if(ButonYap()){
					genScrD.tikSesIslem();
					if(panelIslem==string.Empty){
						panelEkranOnay=false;
					}
					
					icerikEkranOnay=false;
					icerikEkranIslem=string.Empty;
					panelUyari=false;
					panelUyariIslem=string.Empty;
					genScrD.kamDurumKlit=false;
				}
				
			}
			
			// This closes the outer group opened at the top. The two inner groups open and close
			// within their own branches, so the group calls stay balanced on every path.
			GUI.EndGroup();
		}
	}
}
