/*
 * Draws one of several small modal panels, chosen by the string miniPanelIslem, and handles that
 * panel's clicks in the same pass. The panels are buying trade goods into the vehicle, accepting
 * cargo, a fixed-fee notice, a storage upgrade, a level-up reward, settings, a support message,
 * deleting saved data and a version warning. Each branch draws with tex, yaz and panelButon, and
 * calls ButonYap right after the drawing it belongs to. Writing a new value to miniPanelIslem
 * switches panels, and writing an empty string closes the panel; some branches also clear
 * panelEkranOnay and miniPanelIcerikIslem. The "ayarlar" and "yardimdestek" panels link to each
 * other.
 */
using System.Xml.Serialization;
using System.Text;
using UnityEngine;

public partial class guiScr : MonoBehaviour {
	/// <summary>
	/// Draws whichever panel miniPanelIslem names. An empty or unmatched value draws nothing.
	/// </summary>
	void miniPanelEkran(){
		if( miniPanelIslem=="ticaretobje" ){
			// The mode alone is not enough: with no item name in miniPanelIcerikIslem, nothing is
			// drawn.
			if( miniPanelIcerikIslem!=string.Empty ){
				tex( TexTur.MerMin, "gui/iconlar/bosicon_butonlu", ex(0.50f), ey(0.50f), ex(0.70f), ey(0.70f) );

				tex( TexTur.MerMin, "gui/ticaretobje/"+miniPanelIcerikIslem, ex(0.50f), ey(0.33f), ex(0.39f), ey(0.39f) );
				// The unit price shown is half of the item's ticaretObjeFiyatlar entry. The total
				// and the charge below use the same half price.
				yaz( " #  " + ticaretObjeFiyatlar[miniPanelIcerikIslem]/2	, new Rect(ex(0.5f),ey(0.47f),0,0), ex(1)/2200, YazRenk.Yesil, YazRenk.Beyaz, YazRenk.Yok, "gui/iconlar/ana_para", 0.06f );
				yaz( dil.to[secDil+"_"+miniPanelIcerikIslem], new Rect(ex(0.5f),ey(0.51f),0,0), ex(1)/2500, YazRenk.Gri ); 
				 
				tex( TexTur.MerMin, "gui/Arayuz/yazıalt_kucuk", ex(0.50f), ey(0.58f), ex(0.09f), 0 );
				yaz( ticaretSatinAlAdet.ToString() , new Rect(ex(0.5f),ey(0.585f),0,0), ex(1)/1700, YazRenk.GriMavi , YazRenk.Beyaz); 
				
				tex( TexTur.MerMin, "gui/iconlar/but_mavi_eksi", ex(0.42f), ey(0.58f), ex(0.07f), 0 );
				// The minus button lowers the count but never below zero.
				if( ButonYap() ){ genScrD.tikSesIslem(); ticaretSatinAlAdet = Mathf.Max(0,ticaretSatinAlAdet-1); }

				tex( TexTur.MerMin, "gui/iconlar/but_yesil_arti", ex(0.58f), ey(0.58f), ex(0.07f), 0 );
				if( ButonYap() ){ genScrD.tikSesIslem();
					// The count rises only while it is below the free slots of the shown vehicle,
					// keyed by tasitGosterAd+tasitGosterSay. With 3 free slots the count can reach
					// 3, and a fourth press shows the not-enough-space message instead.
					if( ticaretSatinAlAdet < ticaretTasitDepoBosAdet(tasitGosterAd+tasitGosterSay) ){ ticaretSatinAlAdet = Mathf.Max(0,ticaretSatinAlAdet+1); }
					else{ mesajEkranMesaj = dil.m[secDil+"_tasit_depo_yetersiz"]; mesajEkranOran=1.4f; mesajEkranPoz = new Vector2(ex(0.17f),ex(0.055f)); } 
				}

				// The total is half price times count. For example, a price of 40 with a count of
				// 3 shows 60. The button label becomes confirm when the count is positive and
				// cancel at zero, and one ButonYap handles both.
				if( ticaretSatinAlAdet>0 ){
					yaz( " #  " + ticaretObjeFiyatlar[miniPanelIcerikIslem]/2 * ticaretSatinAlAdet	, new Rect(ex(0.5f),ey(0.67f),0,0), ex(1)/1700, YazRenk.Yesil, YazRenk.Beyaz, YazRenk.Yok, "gui/iconlar/ana_para", 0.08f ); 
					panelButon( dil.b[secDil+"_onayla"], YazRenk.KoyuYesil, new Vector2(ex(0.5f),ey(0.74f)) );
				}else{
					panelButon( dil.b[secDil+"_iptal"], YazRenk.KoyuMavi, new Vector2(ex(0.5f),ey(0.74f)) );
				}
				
				// With a count of zero the cost is zero, so the money test passes whenever para is
				// at least zero. The panel then closes without buying, which is how the cancel
				// label works.
				if( ButonYap() ){ genScrD.tikSesIslem();
					if( para >= ticaretObjeFiyatlar[miniPanelIcerikIslem]/2 * ticaretSatinAlAdet ){
						if( ticaretSatinAlAdet>0 && para >= ticaretObjeFiyatlar[miniPanelIcerikIslem]/2 * ticaretSatinAlAdet ){ 
							// paraIslem gets the negative total so money is taken. Items are then
							// added one at a time, and the loop leaves the count at zero for the
							// next time the panel opens.
							StartCoroutine( paraIslem( -(ticaretObjeFiyatlar[miniPanelIcerikIslem]/2) *ticaretSatinAlAdet, Vector2.zero) ); 
							while(ticaretSatinAlAdet>0){
								ticaretTasitDepoEkle(miniPanelIcerikIslem); 
								ticaretSatinAlAdet--;
							} 
						} 
						// The panel closes and the vehicle's calistirIslem runs after a purchase
						// or a cancel alike.
						panelEkranOnay=false;
						miniPanelIcerikIslem=string.Empty;
						miniPanelIslem=string.Empty;
						genScrD.tasitObj.GetComponent<tasitScr>().calistirIslem();
					}else{
						// When money is short, only a message appears and the panel stays open
						// with its count kept.
						mesajEkranMesaj = dil.m[secDil+"_para_yetersiz"]; mesajEkranOran=1.4f; mesajEkranPoz = new Vector2(ex(0.687f),ex(0.055f)); 
					}
				}
			}

		}else if( miniPanelIslem=="kargo" ){
			tex( TexTur.MerMin, "gui/iconlar/bosicon_butonlu", ex(0.50f), ey(0.50f), ex(0.70f), ey(0.70f) );

			// Inside the group, positions are relative to its left edge at ex(0.5)-ey(0.17), so
			// ey(0.165) lands near the middle of its ey(0.33) width.
			GUI.BeginGroup( new Rect(ex(0.50f)-ey(0.17f),0,ey(0.33f),ey(1.00f))  );
			tex( TexTur.MerMin, "objeGosterAna", ey(0.165f), ey(0.45f), 0 , ey(0.35f) );
			tex( "gui/arayuz/beyazdeg", 0, ey(0.48f), ey(0.34f), ey(0.10f) , ScaleMode.StretchToFill);
			tex( "gui/arayuz/beyazbos", 0, ey(0.58f), ey(0.34f), ey(0.06f) , ScaleMode.StretchToFill);
			GUI.EndGroup();

			yaz( dil.m[secDil+"_kazanc"], new Rect(ex(0.50f),ey(0.585f),0,0), ex(1)/1700, YazRenk.GriMavi, YazRenk.Beyaz );

			// When the shown vehicle key matches seviyeGorevTasit, a fixed 100 with the blue star
			// icon is shown beside the money, and the two are split to 0.43 and 0.57. Otherwise
			// the money alone is centred.
			if( tasitGosterAd+tasitGosterSay==seviyeGorevTasit ){
				yaz( " #  " + gorevGet(tasitGosterAd+tasitGosterSay,"fiyat")	, new Rect(ex(0.43f),ey(0.64f),0,0), ey(1)/1700, YazRenk.Yesil, YazRenk.Beyaz, YazRenk.Yok, "gui/iconlar/ana_para", 0.08f ); 
				yaz( " #  100", new Rect(ex(0.57f),ey(0.64f),0,0), ey(1)/1700, YazRenk.AnahtarAcikMavi, YazRenk.Beyaz, YazRenk.Yok, "gui/iconlar/ana_yildizmavi", 0.08f ); // anahtar
			}else{
				yaz( " #  " + gorevGet(tasitGosterAd+tasitGosterSay,"fiyat")	, new Rect(ex(0.5f),ey(0.64f),0,0), ey(1)/1700, YazRenk.Yesil, YazRenk.Beyaz, YazRenk.Yok, "gui/iconlar/ana_para", 0.08f ); 
			}

			panelButon( dil.b[secDil+"_onayla"], YazRenk.KoyuYesil, new Vector2(ex(0.5f),ey(0.74f)) );
			// This panel has only a confirm button. Confirming closes the panel, routes the
			// forklift toward kargoObje, shows the cargo, parks the vehicle and records the
			// accepted price.
			if( ButonYap() ){ genScrD.tikSesIslem();
				panelEkranOnay=false;
				miniPanelIcerikIslem=string.Empty;
				miniPanelIslem=string.Empty;
				genScrD.forkliftScrD.yolGitBasla( genScrD.forkliftScrD.yolGelisBul(kargoObje.transform), tasitGosterAd );
				objeGosterAnaIslem(true,ObjeGosterTur.KargoZeminsiz,kargoObje);
				iconYonOnay=false;
				genScrD.tasitObj.GetComponent<tasitScr>().parkIslem();
				ButonKlit=true;
				haritaButonOnay=false;
				// The double cast drops the fraction before storing, so a "fiyat" of 12.7 is saved
				// as "fiyatkabul" 12.
				gorevSet(tasitGosterAd+tasitGosterSay,"fiyatkabul", (float)(int)(gorevGet(tasitGosterAd+tasitGosterSay,"fiyat")) );
				guiEkD.islemYap("depo");
				girisEfektGorevObj.SetActive(false);
				ogreticiTiklaVar=true;
			}

		}else if( miniPanelIslem=="sinirceza" ){
			tex( TexTur.MerMin, "gui/iconlar/bosicon_butonlu", ex(0.50f), ey(0.50f), ex(0.70f), ey(0.70f) ); 

			tex(TexTur.MerMin,"gui/arayuz/sinirtabela",ex(0.5f),ey(0.42f) ,0,ey(0.41f) );
			 
			yaz( dil.m[secDil+"_sinir_ihlal_ceza"], new Rect(ex(0.5f),ey(0.585f),0,0), ey(1)/1700, YazRenk.GriMavi, YazRenk.Beyaz ); 
 			
			// The fee shown is a fixed 5.
			yaz( " #  5", new Rect(ex(0.5f),ey(0.64f),0,0), ex(1)/1700, YazRenk.Yesil, YazRenk.Beyaz, YazRenk.Yok, "gui/iconlar/ana_para", 0.08f ); 

			panelButon( dil.b[secDil+"_tamam"], YazRenk.KoyuMavi, new Vector2(ex(0.5f),ey(0.74f)) );
			if( ButonYap() ){ genScrD.tikSesIslem(); 
				// The vehicle restarts with 0.8f only if one exists. The panel closes either way.
				if( genScrD.tasitObj!=null ){ genScrD.tasitScrD.calistirIslem(0.8f); }
				panelEkranOnay=false;
				miniPanelIslem=string.Empty;
			}
 		} else if( miniPanelIslem=="depoyukselt" ){
			// At a capacity of 80 or more, the panel closes itself on the first pass without
			// drawing anything.
			if(ticaretDepoAlinan>=80){ miniPanelIslem = string.Empty; }
			else{
				tex( TexTur.MerMin, "gui/arayuz/minipanel", ex(0.50f), ey(0.50f), 0, ey(0.36f) ); 

				tex( TexTur.MerMin, "gui/Arayuz/depo_derece", ex(0.50f), ey(0.39f), ey(0.45f), 0 ); 
				// The bar fill is 0.04 + 0.93 × used/capacity. An empty store shows 0.04, a full
				// one 0.97, and 30/60 shows 0.505.
				texDol( TexTur.MerMin, "gui/Arayuz/depo_derece_ust", ex(0.50f), ey(0.39f), ey(0.45f), 0, 0.04f + 0.93f * ((float)depoDoluSay/ticaretDepoAlinan) ); 
				yaz( depoDoluSay + "/" + ticaretDepoAlinan, new Rect(ex(0.5f),ey(0.39f),0,0), ey(1)/1700, YazRenk.Beyaz, YazRenk.GriMavi );
				
				// Each upgrade adds 10 slots, and its price is looked up at the new capacity. With
				// a capacity of 50, the entry for 60 is used. When money is short, the price is
				// shown as converted by paraAnahtar.
				if(para >= ticaretDepoFiyat[ticaretDepoAlinan+10]){
					yaz( " #  " + ticaretDepoFiyat[ticaretDepoAlinan+10], new Rect(ex(0.5f),ey(0.48f),0,0), ex(1)/1700 , YazRenk.Yesil, YazRenk.Beyaz , YazRenk.Yok, "gui/iconlar/ana_para", 0.08f); 
				}else{
					yaz( dil.m[secDil+"_yetersiz_anahtarile_odenecek"] , new Rect(ex(0.5f),ey(0.45f),0,0), ey(1)/2300 , YazRenk.GriMavi, YazRenk.Beyaz , YazRenk.Yok, "gui/iconlar/ana_para", 0.06f);	
					yaz( " #  " + paraAnahtar( ticaretDepoFiyat[ticaretDepoAlinan+10] ) , new Rect(ex(0.5f),ey(0.50f),0,0), ey(1)/1400 , YazRenk.AnahtarKoyuMavi, YazRenk.Beyaz , YazRenk.Yok, "gui/iconlar/ana_anahtar", 0.08f);	
				}
				
				yaz( string.Format( dil.m[secDil+"_karsiliginda_depo_yukselecek"], ticaretDepoAlinan+10 ) , new Rect(ex(0.5f),ey(0.55f),0,0), ey(1)/2000 , YazRenk.GriMavi, YazRenk.Beyaz );	
				
				
				tex( TexTur.MerMin, "gui/iconlar/but_yesil", ex(0.5f) + ey(0.15f), ey(0.61f), ey(0.22f) ,0); 
				// depoYukselt runs but the panel stays open, so the next pass redraws the new
				// numbers. Once capacity reaches 80, the check above closes the panel.
				if( ButonYap() ){ genScrD.tikSesIslem(); depoYukselt(); }
				float yaziBolen = 1700;
				// Labels longer than 9 characters get a larger divisor and so a smaller size:
				// ey(1)/1900 instead of /1700.
				if( dil.b[secDil+"_yukselt"].Length>9 ){ yaziBolen = 1900; }
				yaz( dil.b[secDil+"_yukselt"], new Rect(ex(0.5f) + ey(0.15f),ey(0.61f),0,0), ey(1)/yaziBolen, YazRenk.Beyaz, YazRenk.KoyuYesil );
				
				tex( TexTur.MerMin, "gui/iconlar/but_mavi", ex(0.5f) - ey(0.15f), ey(0.61f), ey(0.22f) ,0); 
				if( ButonYap() ){ genScrD.tikSesIslem(); miniPanelIslem = string.Empty; }
				yaz( dil.b[secDil+"_geri"], new Rect(ex(0.5f) - ey(0.15f),ey(0.61f),0,0), ey(1)/1700, YazRenk.Beyaz, YazRenk.KoyuMavi );
				 
			}

		}else if( miniPanelIslem=="seviyeatladi" ){
			tex( TexTur.MerMin, "gui/arayuz/seviyeatladi_panel", ex(0.50f), ey(0.42f), 0 , ey(0.9f) ); 
			tex( TexTur.MerMin, "objeGosterAna", ex(0.50f), ey(0.45f), 0 , ey(0.4f) ); 
			
			// The level number is drawn twice, the darker copy ey(0.01) lower, so it sits under
			// the lighter one as a shadow.
			yaz( seviyeAtladiGoster.ToString(), new Rect(ex(0.5f),ey(0.19f),0,0), ey(1)/600, YazRenk.SeviyeKoyuTuruncu ); 
			yaz( seviyeAtladiGoster.ToString(), new Rect(ex(0.5f),ey(0.18f),0,0), ey(1)/600, YazRenk.SeviyeTuruncu, YazRenk.SeviyeSari );
			
			tex( TexTur.MerMin, "gui/arayuz/seviye_yazi_en", ex(0.5f),ey(0.29f),0 ,ey(0.15f) );
			
			yaz( " #  " + 20 , new Rect(ex(0.5f),ey(0.697f),0,0), ey(1)/1200, YazRenk.AnahtarKoyuMavi, YazRenk.Beyaz , YazRenk.Yok, "gui/iconlar/ana_anahtar", 0.10f );
			
			// Reward slot 0 is always drawn. Slots 1 and 2 appear further left only when their
			// names are not empty.
			tex( TexTur.MerMin, "gui/ticaretobje/"+seviyeAtladiObje[0], ex(0.5f) - ey(0.130f), ey(0.697f), ey(0.13f) ,0); 
			tex( TexTur.MerMin, "gui/arayuz/seviye_iconalt_1", ex(0.5f) - ey(0.1f), ey(0.718f), ey(0.055f) ,0); 
			
			if( seviyeAtladiObje[1] != string.Empty ){
				tex( TexTur.MerMin, "gui/ticaretobje/"+seviyeAtladiObje[1], ex(0.5f) - ey(0.23f), ey(0.697f), ey(0.13f) ,0); 
				tex( TexTur.MerMin, "gui/arayuz/seviye_iconalt_1", ex(0.5f) - ey(0.21f), ey(0.718f), ey(0.055f) ,0); 
			}
			
			if( seviyeAtladiObje[2] != string.Empty ){
				tex( TexTur.MerMin, "gui/ticaretobje/"+seviyeAtladiObje[2], ex(0.5f) - ey(0.335f), ey(0.697f), ey(0.13f) ,0); 
				tex( TexTur.MerMin, "gui/arayuz/seviye_iconalt_1", ex(0.5f) - ey(0.31f), ey(0.718f), ey(0.055f) ,0); 
			}
			
			tex( TexTur.MerMin, "gui/tasiticon/"+seviyeAtladiTasit, ex(0.5f) + ey(0.15f), ey(0.697f), ey(0.13f) ,0); 
			tex( TexTur.MerMin, "gui/arayuz/seviye_iconalt_yeni_"+secDil, ex(0.5f) + ey(0.19f), ey(0.718f), ey(0.055f) ,0); 
			
			// A zero seviyeAtladiBolge means no region icon is shown.
			if( seviyeAtladiBolge != 0 ){
				tex( TexTur.MerMin, "gui/Bolgeler/b"+seviyeAtladiBolge, ex(0.5f) + ey(0.31f), ey(0.697f), ey(0.13f) ,0); 
				tex( TexTur.MerMin, "gui/arayuz/seviye_iconalt_yeni_"+secDil, ex(0.5f) + ey(0.35f), ey(0.718f), ey(0.055f) ,0);
			}
			
			tex( TexTur.MerMin, "gui/iconlar/but_mavi", ex(0.5f), ey(0.797f), ey(0.22f) ,0); 
			// The panel closes and ekranAcIslem runs before the space check. When space is short,
			// only the message remains and no reward is given.
			if( ButonYap() ){ genScrD.tikSesIslem(); miniPanelIslem = string.Empty;  ekranAcIslem();
				// The reward needs at least seviyeAtladiGerekliDepoBos free storage slots.
				if(ticaretDepoBosAdet()>=seviyeAtladiGerekliDepoBos){
					StartCoroutine( anahtarIslem(20,Vector2.zero) );
					// Each reward's flying icon starts from its drawn position, converted back by
					// ax. The last argument is staggered 0, 0.3 and 0.6 across the slots, and each
					// item is added to storage.
					StartCoroutine( ozelKazancIslem( 1 ,new Vector2(ax(ex(0.5f)-ey(0.13f)),0.697f),"gui/ticaretobje/"+seviyeAtladiObje[0],0.0f) );  ticaretDepoEkle( seviyeAtladiObje[0] );
					if( seviyeAtladiObje[1] != string.Empty ){ StartCoroutine( ozelKazancIslem( 1 ,new Vector2(ax(ex(0.5f)-ey(0.23f)),0.697f),"gui/ticaretobje/"+seviyeAtladiObje[1],0.3f) ); ticaretDepoEkle( seviyeAtladiObje[1] ); }
					if( seviyeAtladiObje[2] != string.Empty ){ StartCoroutine( ozelKazancIslem( 1 ,new Vector2(ax(ex(0.5f)-ey(0.335f)),0.697f),"gui/ticaretobje/"+seviyeAtladiObje[2],0.6f) ); ticaretDepoEkle( seviyeAtladiObje[2] ); }			
					// The reward is marked taken under the key "seviyeOdulAlinan" plus the level
					// number, then seviyeOdulAlinanDenet runs.
					PlayerPrefs.SetInt("seviyeOdulAlinan"+seviyeAtladiGoster,1); seviyeOdulAlinanDenet();
				}else{
					mesajEkranMesaj = string.Format( dil.m[secDil+"_depo_adet_yer_gerekli"],seviyeAtladiGerekliDepoBos ); mesajEkranOran=1.4f; mesajEkranPoz = new Vector2(ex(0.5f),ex(0.055f)); 
				}
			}
			
			float yaziBolen = 1700;
			if( dil.b[secDil+"_topla"].Length>9 ){ yaziBolen = 1900; }
			yaz( dil.b[secDil+"_topla"], new Rect(ex(0.5f),ey(0.797f),0,0), ey(1)/yaziBolen, YazRenk.Beyaz, YazRenk.KoyuMavi ); 
			
		} else if( miniPanelIslem=="ayarlar" ){
			
			
			
			// ayarAnimasyon moves between 0 and 1 at half a unit per second, so each sweep takes
			// two seconds. The direction flips on reaching either end, and the joystick preview
			// below is driven by this value.
			if( ayarAnimasyonYon ){
				ayarAnimasyon = Mathf.MoveTowards(ayarAnimasyon,0,Time.deltaTime/2);
				if( ayarAnimasyon==0 ){ ayarAnimasyonYon = false; }
			}else{
				ayarAnimasyon = Mathf.MoveTowards(ayarAnimasyon,1,Time.deltaTime/2);
				if( ayarAnimasyon==1 ){ ayarAnimasyonYon = true; }
			}
			
			tex( TexTur.MerMin, "gui/arayuz/minipanel2", ex(0.50f), ey(0.50f), 0 , ey(0.74f) ); 
			
			// yardim
			tex( TexTur.MerMin, "gui/Arayuz/ayar_yardim_buton", ex(0.5f) + ey(0.22f) , ey(0.15f) , 0 , ey(0.085f) ); 
			// The help button opens the support panel with the sent flag cleared and the text box
			// emptied.
			if( ButonYap() ){ genScrD.tikSesIslem(); miniPanelIslem = "yardimdestek"; destekGonderildi=false; destekYazi=string.Empty; }
			
			yaz( dil.m[secDil+"_muzik_ses"], new Rect(ex(0.5f) - ey(0.09f),ey(0.25f),0,0), ey(1)/2200, YazRenk.GriMavi, YazRenk.Beyaz );
			yaz( dil.m[secDil+"_efekt_ses"], new Rect(ex(0.5f) + ey(0.09f),ey(0.25f),0,0), ey(1)/2200, YazRenk.GriMavi, YazRenk.Beyaz );

			// muzik ses
			tex( TexTur.MerMin, "gui/Arayuz/ayar_ac_buton_"+PlayerPrefs.GetInt("muzikses"), ex(0.5f) - ey(0.09f) , ey(0.3f) , 0 , ey(0.1f) ); 
			// The button texture suffix is the stored value. A stored 0 becomes 1, and any other
			// value becomes 0, with the audio setting applied at once.
			if( ButonYap() ){ if( PlayerPrefs.GetInt("muzikses")==0 ){ PlayerPrefs.SetInt("muzikses",1); genScrD.muzikSesIslem(1); }else{ PlayerPrefs.SetInt("muzikses",0); genScrD.muzikSesIslem(0); } }

			// efekt ses
			tex( TexTur.MerMin, "gui/Arayuz/ayar_ac_buton_"+PlayerPrefs.GetInt("efektses"), ex(0.5f) + ey(0.09f) , ey(0.3f) , 0 , ey(0.1f) ); 
			if( ButonYap() ){ if( PlayerPrefs.GetInt("efektses")==0 ){ PlayerPrefs.SetInt("efektses",1); genScrD.efektSesIslem(1); }else{ PlayerPrefs.SetInt("efektses",0); genScrD.efektSesIslem(0); } }
			 
			// joistik
			if( PlayerPrefs.GetInt("ayarjoistik")==0 ){
 				tex( TexTur.MerMin, "gui/joistikalt", ex(0.5f) , ey(0.55f) , 0 , ey(0.2f) );
				GUIUtility.RotateAroundPivot( ayarAnimasyon * 180 -90 , new Vector2( ex(0.5f) , ey(0.55f) ) );
				tex( TexTur.MerMin, "gui/joistikust", ex(0.5f) , ey(0.46f) , 0 , ey(0.09f) ); 
				// The GUI matrix is reset so that nothing drawn after this point is rotated.
				GUI.matrix = Matrix4x4.identity; 
				
			}else{
				// The press overlay shows only while rising past 0.75. Its height is 0.04 +
				// (clamp(a-0.5,0.25,0.5)-0.25)/2.5, growing from 0.04 at 0.75 to 0.14 at 1.
				if( !ayarAnimasyonYon && ayarAnimasyon > 0.75f ){
				tex( TexTur.MerMin, "gui/joistikbos", ex(0.50f) + ey(0.1f) , ey(0.49f) , 0 , ey(0.04f+(Mathf.Clamp(ayarAnimasyon-0.5f,0.25f,0.5f)-0.25f)/2.5f) ); 
				}
				
				tex( TexTur.MerMin, "gui/joistikust2_gaz", ex(0.50f) + ey(0.1f) , ey(0.49f) , 0 , ey(0.09f) ); 
				tex( TexTur.MerMin, "gui/joistikust2_gaz", ex(0.50f) + ey(0.1f) , ey(0.49f) , 0 , ey(0.09f) ); 
				if( ayarAnimasyonYon && ayarAnimasyon < 0.25f ){
				// The same growth mirrored with an absolute value: the overlay appears while
				// falling below 0.25, reaching 0.14 at 0.
				tex( TexTur.MerMin, "gui/joistikbos", ex(0.50f) + ey(0.03f) , ey(0.56f) , 0 , ey(0.04f + (Mathf.Clamp(Mathf.Abs(ayarAnimasyon-0.5f),0.25f,0.5f)-0.25f)/2.5f)  ); }
				tex( TexTur.MerMin, "gui/joistikust2_fren", ex(0.50f) + ey(0.03f) , ey(0.56f) , 0 , ey(0.09f) ); 
				tex( TexTur.MerMin, "gui/joistikust2_fren", ex(0.50f) + ey(0.03f) , ey(0.56f) , 0 , ey(0.09f) ); 
				
				tex( TexTur.MerMin, "gui/joistikalt2_yan", ex(0.50f) + ey(-0.08f) , ey(0.51f) , 0 , ey(0.025f) ); 
				tex( TexTur.MerMin, "gui/joistikalt2_yan", ex(0.50f) + ey(-0.08f) , ey(0.51f) , 0 , ey(0.025f) ); 
				// The side stick slides from ey(-0.114) to ey(-0.044) of the centre as the
				// animation value goes from 0 to 1.
				tex( TexTur.MerMin, "gui/joistikust2_yan", ex(0.50f) + ey(-0.114f + 0.07f * ayarAnimasyon) , ey(0.51f) , 0 , ey(0.08f) ); 
				tex( TexTur.MerMin, "gui/joistikust2_yan", ex(0.50f) + ey(-0.114f + 0.07f * ayarAnimasyon) , ey(0.51f) , 0 , ey(0.08f) ); 
			}
			// Two invisible tap areas, on the left and right of the panel, are set through onRect
			// directly. Each flips ayarjoistik between 0 and 1.
			onRect = new Rect( ex(0.5f) - ey(0.22f) , ey(0.37f) , ey(0.1f) , ey(0.27f) );
			if( ButonYap() ){ genScrD.tikSesIslem();
				if( PlayerPrefs.GetInt("ayarjoistik")==0 ){ PlayerPrefs.SetInt("ayarjoistik",1);  }
				else{ PlayerPrefs.SetInt("ayarjoistik",0);   } 
			}
			onRect = new Rect( ex(0.5f) + ey(0.12f) , ey(0.37f) , ey(0.1f) , ey(0.27f) );
			if( ButonYap() ){ genScrD.tikSesIslem(); 
				if( PlayerPrefs.GetInt("ayarjoistik")==0 ){ PlayerPrefs.SetInt("ayarjoistik",1); }
				else{ PlayerPrefs.SetInt("ayarjoistik",0); } 
			}
			
			// dil
			bayrakKay=-0.15f;
			// The saved language flag goes first, then each of the five codes except the saved
			// one. When the saved code is among them, every flag appears once.
			bayrakButon(PlayerPrefs.GetString("kayitlidil"));
			if(PlayerPrefs.GetString("kayitlidil")!="en"){ bayrakButon("en"); }
			if(PlayerPrefs.GetString("kayitlidil")!="fr"){ bayrakButon("fr"); }
			if(PlayerPrefs.GetString("kayitlidil")!="de"){ bayrakButon("de"); }
			if(PlayerPrefs.GetString("kayitlidil")!="es"){ bayrakButon("es"); }
			if(PlayerPrefs.GetString("kayitlidil")!="tr"){ bayrakButon("tr"); }

			
			tex( TexTur.MerMin, "gui/iconlar/but_mavi", ex(0.5f), ey(0.855f), ey(0.22f) ,0); 
			if( ButonYap(ey(0.08f)) ){ genScrD.tikSesIslem(); miniPanelIslem = string.Empty;  ekranAcIslem(); }
			yaz( dil.b[secDil+"_tamam"], new Rect(ex(0.5f),ey(0.855f),0,0), ey(1)/1700, YazRenk.Beyaz, YazRenk.KoyuMavi );
		} else if( miniPanelIslem=="yardimdestek" ){
 			tex( TexTur.MerMin, "gui/arayuz/minipanel", ex(0.5f), ey(0.50f), 0, ey(0.4f) ); 
			// With the message sent, the back button is centred. Otherwise it shifts left by
			// ey(0.15) to make room for the send button.
			float geriKaydir = 0;
			
			if(destekGonderildi){
				yaz( dil.m[secDil+"_iletisim_kurdugun_icin"], new Rect(ex(0.5f)-ey(0.32f),ey(0.47f),ey(0.64f),0), ey(1)/2100, YazRenk.GriMavi, YazRenk.Beyaz );
				
			}else{
				yaz( dil.m[secDil+"_iletmek_istediklerin"], new Rect(ex(0.5f)-ey(0.32f),ey(0.365f),ey(0.64f),0), ey(1)/2100, YazRenk.GriMavi, YazRenk.Beyaz );
				
				// The font size is written to the shared skin's textArea on each pass, as one
				// fortieth of ey(1).
				GUI.skin.textArea.fontSize = (int)(ey(1)/40); 
				destekYazi = GUI.TextArea ( new Rect(ex(0.5f)-ey(0.32f),ey(0.4f),ey(0.64f),ey(0.17f)), destekYazi	);
				
				tex( TexTur.MerMin, "gui/iconlar/but_yesil", ex(0.5f) + ey(0.15f), ey(0.62f), ey(0.22f) ,0); 
				if( ButonYap() ){ genScrD.tikSesIslem(); StartCoroutine(destekGonderIslem());  }
				yaz( dil.b[secDil+"_gonder"], new Rect(ex(0.5f) + ey(0.15f),ey(0.62f),0,0), ey(1)/1700, YazRenk.Beyaz, YazRenk.KoyuYesil );
				
				geriKaydir = ey(0.15f);
			}
			
			tex( TexTur.MerMin, "gui/iconlar/but_mavi", ex(0.5f) - geriKaydir, ey(0.62f), ey(0.22f) ,0); 
			// Back returns to the settings panel instead of closing.
			if( ButonYap() ){ genScrD.tikSesIslem(); miniPanelIslem = "ayarlar"; }
			yaz( dil.b[secDil+"_geri"], new Rect(ex(0.5f) - geriKaydir,ey(0.62f),0,0), ey(1)/1700, YazRenk.Beyaz, YazRenk.KoyuMavi );
			
			
		} else if( miniPanelIslem=="deletegamedata" ){
			tex( TexTur.MerMin, "gui/arayuz/minipanel", ex(0.50f), ey(0.50f), 0, ey(0.36f) ); 
			
			if(verilerSilindi){
				yaz( dil.m[secDil+"_oyun_veri_silindi"], new Rect(ex(0.5f),ey(0.5f),0,0), ey(1)/1800, YazRenk.GriMavi, YazRenk.Beyaz );
				
			}else{
				yaz( dil.m[secDil+"_oyun_veri_silinecek"], new Rect(ex(0.5f),ey(0.45f),0,0), ey(1)/1800, YazRenk.GriMavi, YazRenk.Beyaz );
				yaz( dil.m[secDil+"_devam_edilsinmi"], new Rect(ex(0.5f),ey(0.50f),0,0), ey(1)/1800, YazRenk.GriMavi, YazRenk.Beyaz );
				
				
				tex( TexTur.MerMin, "gui/iconlar/but_yesil", ex(0.5f) + ey(0.15f), ey(0.61f), ey(0.22f) ,0); 
				// PlayerPrefs.DeleteAll clears every saved key, including sound, joystick and
				// language settings. verilerSilindi switches the view to the done message.
				if( ButonYap() ){ genScrD.tikSesIslem(); verilerSilindi=true; PlayerPrefs.DeleteAll(); ogreticiOnay = false; }
				yaz( dil.b[secDil+"_sil"], new Rect(ex(0.5f) + ey(0.15f),ey(0.61f),0,0), ey(1)/1700, YazRenk.Beyaz, YazRenk.KoyuYesil );
				
				tex( TexTur.MerMin, "gui/iconlar/but_mavi", ex(0.5f) - ey(0.15f), ey(0.61f), ey(0.22f) ,0); 
				if( ButonYap() ){ genScrD.tikSesIslem(); miniPanelIslem = string.Empty; }
				yaz( dil.b[secDil+"_geri"], new Rect(ex(0.5f) - ey(0.15f),ey(0.61f),0,0), ey(1)/1700, YazRenk.Beyaz, YazRenk.KoyuMavi );
				
			}

		} else if( miniPanelIslem=="uyari" ){
			tex( TexTur.MerMin, "gui/arayuz/minipanel", ex(0.50f), ey(0.50f), 0, ey(0.36f) ); 
			// The text "null" in the version reply means no custom message, so a stock "old
			// version" text is shown. A custom message is read in the player's language.
			if(versiyonSonuc["mesaj"].Value=="null"){
				yaz( dil.m[secDil+"_versiyoneski"], new Rect(ex(0.5f)-ey(0.32f),ey(0.47f),ey(0.64f),0), ey(1)/2000, YazRenk.Gri, YazRenk.Beyaz );
			}else{
				yaz( versiyonSonuc["mesaj"][secDil].Value, new Rect(ex(0.5f)-ey(0.32f),ey(0.47f),ey(0.64f),0), ey(1)/2000, YazRenk.Gri, YazRenk.Beyaz );
			}
			// A "klit" type draws no button, only ogreticiNokta, so this branch never closes the
			// panel.
			if(versiyonSonuc["tur"].Value=="klit"){
				ogreticiNokta(ex(0.5f),ey(1.5f),ey(4f) );
			}else{
				tex( TexTur.MerMin, "gui/iconlar/but_yesil", ex(0.5f), ey(0.61f), ey(0.22f) ,0); 
				// Closing also clears kamDurumKlit. Only a custom message is stored as seen under
				// "uyarimesaj" plus its type; the stock text stores nothing.
				if( ButonYap() ){ genScrD.tikSesIslem(); panelEkranOnay=false; miniPanelIslem = string.Empty; genScrD.kamDurumKlit=false; if( versiyonSonuc["mesaj"].Value!="null" ){ PlayerPrefs.SetInt("uyarimesaj"+versiyonSonuc["tur"].Value,1); } }
				yaz( dil.b[secDil+"_tamam"], new Rect(ex(0.5f),ey(0.61f),0,0), ey(1)/1700, YazRenk.Beyaz, YazRenk.KoyuYesil );
			}
		}
		
	}

	
	
}
