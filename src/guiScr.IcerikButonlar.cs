/*
 * Draws the buttons of the content screens and handles their clicks. ButonYap takes no arguments,
 * so each one follows the tex call that draws its button, and onRect is read right after tex as
 * the rect just drawn. A click plays the tick sound through genScrD.tikSesIslem and then changes
 * shared screen state (icerikEkranIslem, tasitGosterAd, the warning panel flags) or calls the
 * purchase and trade methods. icerikSliderIslemler turns touch or mouse drags into the scroll
 * offset icerikSliderOran, with inertia and an eased return at both ends.
 */
using UnityEngine;
using System;

public partial class guiScr : MonoBehaviour {

////////////////////// ICERIK BUTONLAR ONAY DEGISTIR
	void icerikSolButon(string ad, float y, bool onay){	icerikSolButon(ad, y, onay, false);	}
	void icerikSolButon(string ad, float y, bool onay, bool ust){
		// The button is drawn and clickable only when onay and ust match. With the three-argument
		// overload ust is false, so the button shows only while onay is false.
		if((!onay && !ust) || (onay && ust)){
			if(!onay && !ust){
				tex("gui/iconlar/but_beyaz_"+ ad ,ey(0.37F),ey(y),0F,ey(0.17F));
			}
			else if(onay && ust){
				tex("gui/iconlar/but_beyaz_"+ ad +"_ust",ey(0.37F),ey(y),0F,ey(0.17F));
			}
			
			if(ButonYap()){
				genScrD.tikSesIslem();
				icerikEkranIslem = ad;
			}
		}
	}

////////////////////// ICERIK BUTONLAR
	void icerikTasitButon(string ad, float yatay){
		if(tasitGosterAd == ad){
			tex(TexTur.MerMin,"gui/iconlar/but_beyazyatay_"+ ad + "_ust",ey(0.25F)+ex(0.5F)+ey(yatay),ey(0.2F),0F,ey(0.16F));
		}
		else{
			tex(TexTur.MerMin,"gui/iconlar/but_beyazyatay_"+ ad ,ey(0.25F)+ex(0.5F)+ey(yatay),ey(0.2F),0F,ey(0.16F));
		}
			
		// A click on the vehicle already shown does nothing. Switching resets the count to 1, so
		// the object shown is the name plus "1".
		if(ButonYap() && tasitGosterAd != ad){
			genScrD.tikSesIslem();
			tasitGosterAd = ad;
			tasitGosterSay = 1;
			objeGosterAnaIslem(true,ObjeGosterTur.Tasit,tasitGosterAd+tasitGosterSay);
			tamirObjeTasitListele(tasitGosterAd,tasitGosterSay);
		}
	}
	
	void icerikBolgeButon(int asay, float x, float y){
		tex(TexTur.MerMin,"gui/Bolgeler/b"+ asay ,x,y,ex(0.25F),0F);
		// The rect is saved here because later tex calls draw at other positions, and the corner
		// badges must stay anchored to this button.
		Rect butonRect = onRect;

		if(ButonYap()){
			genScrD.tikSesIslem();
			
			icerikEkranIslem = "uyariPanel";
			panelUyari = true;
			panelUyariIslem = "bolge";
			
			bolgeGosterSay = asay;
		}

		tex(TexTur.MerMin,"gui/iconlar/kose",butonRect.x+(butonRect.width*0.91F),butonRect.y+(butonRect.height*0.83F),ex(0.04F),0F);

		string simgeEk = "_klit";

		// The badge is "_klit" by default. It becomes "_para" only for the region right after the
		// last one bought, once the level reaches the requirement stored one index lower. For
		// example, with bolgeAlinan 2 and asay 3, it needs seviye >= bolgeSeviye[1]. Owned regions
		// get "_onay", which overrides both.
		if(asay>1 && asay == bolgeAlinan+1 && seviye >= bolgeSeviye[asay-2]){
			simgeEk = "_para";
		}

		if(asay <= bolgeAlinan){
			simgeEk = "_onay";
		}

		tex(TexTur.MerMin,"gui/iconlar/ana"+simgeEk ,butonRect.x+(butonRect.width*0.915F),butonRect.y+(butonRect.height*0.84F),ex(0.04F),0F);
	}

	void icerikAnahtarButon(int asay, float x, float y, float w){
		tex(TexTur.MerMin,"gui/Anahtarlar/anahtar"+ asay ,x,y,w,0F);
		

		// anahtarfiyat is read at asay-1, so asay counts from 1.
		yaz(anahtarfiyat[asay-1],new Rect(onRect.x+onRect.width+ex(-0.19F),onRect.y+onRect.height+ey(-0.06F),ex(0.18F), ey(0.06F)),ex(1F)/3500F,YazRenk.GriMavi,YazRenk.Beyaz);


		if(ButonYap()){
			genScrD.tikSesIslem();
			
			satinal.anahtarSatinal(asay);
		}
	}

	void icerikSatisButon(int asay, float x, float y){
		// A non-empty time string means the slot is in a timed wait, and the string is parsed as
		// the wait's end time.
		if(ticaretSatisObjelerSure[asay] != string.Empty){ //mal süreli satış
			tex(TexTur.MerMin,"gui/Arayuz/satisarka_kosesiz" ,x,y,ex(0.25F),0F);

			tex(TexTur.MerMin,"gui/iconlar/ana_bekle" ,x-ex(0.05F),y-ex(0.023F),ex(0.07F),0F);
			yaz(dil.m[secDil + "_teklif_kalan_sure"],new Rect(x-ex(0.05F),y+ex(0.013F),0F,0F), ex(1F)/4000F,YazRenk.Gri);
			yaz(zamanKalan(DateTime.Parse(ticaretSatisObjelerSure[asay])),new Rect(x-ex(0.05F),y+ex(0.038F),0F,0F), ex(1F)/2700F,YazRenk.GriMavi,YazRenk.Beyaz);

			yaz(dil.m[secDil + "_sununla_gec"],new Rect(x+ex(0.07F),y-ex(0.04F),0F,0F), ex(1F)/4000F,YazRenk.GriMavi);
			tex(TexTur.MerMin,"gui/iconlar/ana_anahtar" ,x+ex(0.068F),y-ex(0.015F),0F,ey(0.06F));

			// Subtracting a negative millisecond from now makes the remaining time one millisecond
			// longer. sureAnahtar then converts the minutes into a key cost.
			TimeSpan kalanSure = DateTime.Parse(ticaretSatisObjelerSure[asay]) - DateTime.Now.AddSeconds(-0.001);

			int gecAnahtar = sureAnahtar((float)kalanSure.TotalMinutes);

			yaz(gecAnahtar.ToString(),new Rect(x+ex(0.068F),y+ex(0.01F),0F,0F), ex(1F)/2300F,YazRenk.AnahtarKoyuMavi,YazRenk.Beyaz);
			
			tex(TexTur.MerMin,"gui/iconlar/but_mavi" ,x+ex(0.07F),y+ex(0.04F),ex(0.1F),0F);
			if(ButonYap()){
				genScrD.tikSesIslem();

				// Keys are spent with a negative amount, and the wait is cleared in both
				// PlayerPrefs and the array. Without enough keys, the accountant screen opens on
				// the key page instead.
				if(anahtar >= gecAnahtar){
					StartCoroutine(anahtarIslem(-gecAnahtar, Vector2.zero));
					PlayerPrefs.SetString("ticaretSatisSure" + asay, string.Empty);
					ticaretSatisObjelerSure[asay] = string.Empty;
				}
				else{
					ekranAcIslem("muhasebeci",true);
					icerikEkranIslem = "anahtar";
				}
				

			}

			yaz(dil.b[secDil + "_gec"],new Rect(onRect.x,onRect.y,onRect.width,onRect.height), ex(1F)/3000F,YazRenk.Beyaz,YazRenk.KoyuMavi);


			// Once under 0.01 minutes (0.6 s) remain, the wait clears itself the same way.
			if(kalanSure.TotalMinutes<0.01F){
				PlayerPrefs.SetString("ticaretSatisSure" + asay, string.Empty);
				ticaretSatisObjelerSure[asay] = string.Empty;
			}
		}
		else{
			tex(TexTur.MerMin,"gui/Arayuz/satisarka" ,x,y,ex(0.25F),0F);
			tex(TexTur.MerMin,"gui/ticaretobje/" + ticaretSatisObjeler[asay] ,x-ex(0.05F),y-ex(0.01F),ex(0.13F),0F);
			
			yaz(dil.to[secDil + "_" + ticaretSatisObjeler[asay]],new Rect(x-ex(0.175F),y+ex(0.044F),ex(0.25F),0F), ex(1F)/3500F,YazRenk.Gri);
			
			tex(TexTur.MerMin,"gui/iconlar/but_kirmizi_carpi" ,x-ex(0.115F),y-ex(0.051F),ex(0.05F),0F);
			if(ButonYap()){
				genScrD.tikSesIslem();

				ticaretSatisSil(asay,15);
			}
			
			float sayiX = 0F;
			
			// Two-digit counts shift the label to keep it aligned.
			if(ticaretSatisObjelerSay[asay]>9){
				sayiX = 0.082F;
			}
			else{
				sayiX = 0.075F;
			}
			
			yaz("/" + ticaretSatisObjelerSay[asay],new Rect(x+ex(sayiX),y-ex(0.04F),0F,0F), ex(1F)/3000F,YazRenk.Gri);
			
			if(ticaretSatisObjelerDepodaOlan[asay]>9){
				sayiX = 0.05F;
			}
			else{
				sayiX = 0.056F;
			}
			
			YazRenk renk1 = YazRenk.Kirmizi;
			YazRenk renk2 = YazRenk.AcikGri;
			YazRenk renk3 = YazRenk.Gri;
			
			// The label turns green when stock covers the requested count and red otherwise. The
			// same test below enables the green sell button.
			if(ticaretSatisObjelerDepodaOlan[asay] >= ticaretSatisObjelerSay[asay]){
				renk1 = YazRenk.Yesil;
				renk2 = YazRenk.Beyaz;
				renk3 = YazRenk.KoyuYesil;
			}

			 

			yaz(ticaretSatisObjelerDepodaOlan[asay].ToString(),new Rect(x+ex(sayiX),y-ex(0.04F),0F,0F), ex(1F)/3000F,renk1);
			
			tex(TexTur.MerMin,"gui/iconlar/ana_para" ,x+ex(0.068F),y-ex(0.015F),0F,ey(0.06F));

			// The shown price is the unit price times the count, e.g. 12 × 5 = 60.
			yaz((ticaretObjeFiyatlar[ticaretSatisObjeler[asay]]*ticaretSatisObjelerSay[asay]).ToString(),new Rect(x+ex(0.068F),y+ex(0.01F),0F,0F), ex(1F)/3000F,YazRenk.Yesil);

			if(ticaretSatisObjelerDepodaOlan[asay] >= ticaretSatisObjelerSay[asay]){
				tex(TexTur.MerMin,"gui/iconlar/but_yesil" ,x+ex(0.07F),y+ex(0.04F),ex(0.1F),0F);
				if(ButonYap()){
					genScrD.tikSesIslem();
					
					ticaretSatisSat(asay,new Vector2(ax(x)-0.05F,ay(y)-0.01F));
				}
			}
			else{
				tex(TexTur.MerMin,"gui/iconlar/but_siyahbeyaz" ,x+ex(0.07F),y+ex(0.04F),ex(0.1F),0F);
			}

			float yaziBolen = 3000F;

			// A label longer than 8 characters gets a larger divisor, which gives a smaller text
			// size.
			if(dil.b[secDil + "_sat"].Length>8){
				yaziBolen = 3300F;
			}

			yaz(dil.b[secDil + "_sat"],new Rect(onRect.x,onRect.y,onRect.width,onRect.height), ex(1F)/yaziBolen,renk2,renk3);
		}
	}
	
	void icerikSliderIslemler(float adet,int yansay){
		// All of this runs only on the Layout event. Positions are measured from the top of the
		// screen in ey units, and are 0 on mobile when there is no touch.
		if(Event.current.type.Equals(EventType.Layout)){
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
				if(Input.touchCount>0){
					icerikSliderMpoz = ey((Screen.height-Input.GetTouch(0).position.y)/Screen.height);
				}
				else{
					icerikSliderMpoz = 0;
				}
				
			}
			else{
				icerikSliderMpoz = ey((Screen.height-Input.mousePosition.y)/Screen.height);
			}
			
			// A previous position of 0 means there is no earlier sample, so the first frame of a
			// drag adds nothing. While Fire1 is up, the last delta keeps being added as inertia
			// and decays by 0.95 per pass.
			if(icerikSliderMouseSonPoz != 0){
				if(Input.GetButton("Fire1")){
					icerikSliderDeltaYumsak = (icerikSliderMouseSonPoz-icerikSliderMpoz);
				}
				icerikSliderOran+=icerikSliderDeltaYumsak;
			}
			
			icerikSliderMouseSonPoz = icerikSliderMpoz;	
			
			// Rows are adet divided by yansay, rounded up, at 0.2 each. For example, adet 7 and
			// yansay 3 give 0.4 + 0.2 = 0.6.
			float max = (((adet - (adet % yansay)) / yansay)*0.2F) + (Mathf.Min((adet%yansay),1)*0.2F);
			
			// The scroll range is the content height minus a viewport of at most ey(0.7), and it
			// never goes below 0.
			max = ex(max)-Mathf.Min(ex(max),ey(0.7F));
			
			
			// Past max plus a small margin, or below 0, the offset eases back at a rate of
			// deltaTime × 5 and the inertia stops.
			if(icerikSliderOran>(max+ex(0.05F))){
				icerikSliderOran = Mathf.Lerp(icerikSliderOran,(max+ex(0.05F)),Time.deltaTime*5F);
				icerikSliderDeltaYumsak = 0;
			}
			
			else if(icerikSliderOran<0F){
				icerikSliderOran = Mathf.Lerp(icerikSliderOran,(0F),Time.deltaTime*5F);
				icerikSliderDeltaYumsak = 0;
			}
			else{
				icerikSliderDeltaYumsak *= 0.95F;
			}
			
		}
	}
	
}
