using UnityEngine;

public partial class guiScr : MonoBehaviour {
	
	void iconEkranTasitlar(){
		if(iconEkranTasitOnay!=""&&!icerikEkranOnay){ //Eðer Araç Ïconlarý Gösterilebilirse ve Ýçerik Ekraný Yok Ýse
			iconEkranSirala(); //Araçlarý Sýrala (Kameraya Yakýn Olan Diðerlerini Geçebilsin)
			for(int t1=0;t1<10;t1++){ //Araçlarý Sýrasýna GÖre Gösterim Yap  
				if((iconEkranTasitOnay=="kamyon"||iconEkranTasitOnay=="gemi"||iconEkranTasitOnay=="ucak")&&IESira[t1]!=0){ //Eðer Araç Kamyon, Gemi veya Uçak Ýse
					Vector3 tasitIconYonDon=Camera.main.WorldToScreenPoint(tasitObjelerParkPoz[iconEkranTasitOnay+IESira[t1]]+new Vector3(0,0.08f,0)); //Pozisyon Belirle
					// IESira holds numbers from 1 upward, so the test passes when the owned count
					// is at least this number; for example, with 3 owned, vehicles 1 to 3 get full
					// icons.
					if(tasitAlinan[iconEkranTasitOnay]>(IESira[t1]-1)){ //Eðer Aracýn Tamamý Veya Ýlk Kata Sahipse
						tex(TexTur.MerMin,"gui/tasiticon/"+iconEkranTasitOnay+IESira[t1],tasitIconYonDon.x,ey(ay(Screen.height-tasitIconYonDon.y)-0.08f),ey(0.15f-kamYuk*0.07f),ey(0.15f-kamYuk*0.07f)); //Aracýn Ýconunu Gösterim Yap
						if(ButonYap()){ //Butona Dokunulmuþ ise
							genScrD.tikSesIslem(); //Týklama Sesi Ýþleme
							tasitGosterAd=iconEkranTasitOnay; //Gösterilicek Aracýn Adýný Belirle
							tasitGosterSay=IESira[t1]; //Aracýn Katýný Belirle
							tasitSecIslem(); //Aracý Seçme Ýþlemi
							ogreticiTiklaVar=true;
						} else if(((int)gorevGet(iconEkranTasitOnay+IESira[t1],"bekle"))==1){ //Eðer Lojistik Ýþlemi Yapýlýyorsa Ýlk Lojistik Verisini Sorgula ve Datadan Al (Bekle)
							string bekleKalan=gorevZamanKalan(iconEkranTasitOnay+IESira[t1]); //Bekleme Zamaný Ne Kadar Kaldý
							// An empty remaining-time string means the wait is over; the literal
							// "bekle" selects the waiting icon, and any other text selects the
							// drop-off icon.
							if(bekleKalan==""){ //Eðer Bekleme Zamaný Kalmamýþ İse
								tex(TexTur.MerMin,"gui/iconlar/uyari_onay",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Onay Ýçeriðini Göster
							} else if(bekleKalan=="bekle"){
								tex(TexTur.MerMin,"gui/iconlar/uyari_bekle",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Bekleme Ýconu Ýçeriðini Göster
							} else {
								tex(TexTur.MerMin,"gui/iconlar/uyari_birak",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Bekleme Kalan Zamaný Göster
							}
						} else if(ticaretTasitDepoDoluAdet(iconEkranTasitOnay+IESira[t1])>0){ //Eðer Dolu Depo Varsa
							tex(TexTur.MerMin,"gui/iconlar/uyari_depo",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Depo Ýçeriðini Göster
						} else if((float)tamirGet("derece",iconEkranTasitOnay+IESira[t1])<0.2f){ //Eðer Aracýn Tamir Derecesi Belirli Oranýn Altýnda ise
							tex(TexTur.MerMin,"gui/iconlar/ana_alet",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Alet Ýçeriðini Göster
						} else if((Vector3)gorevGet(iconEkranTasitOnay+IESira[t1],"bitirpoz")!=Vector3.zero){ //Eðer Aracýn Býrakabileceði Yer Tespit Edilmiþ İse
							tex(TexTur.MerMin,"gui/iconlar/birak",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.12f)); //Býrakma Ýçeriðini Göster
						} else if(iconEkranTasitOnay+IESira[t1]==seviyeGorevTasit){ //Eðer Ýþlenmekte Olan Araç Varsa
							tex(TexTur.MerMin,"gui/iconlar/ana_yildizmavi",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Ýþlemlerde Olduðunu Gösterir Ýconu Göster
						}
					} else if(tasitAlinan[iconEkranTasitOnay]>=(IESira[t1]-1)){ //Eðer Kata Yollanmayý Beklyen Araç Ýse
						tex(TexTur.MerMin,"gui/iconlar/uyari_arti",tasitIconYonDon.x,ey(ay(Screen.height-tasitIconYonDon.y)-0.08f),ey(0.15f-kamYuk*0.04f),ey(0.15f-kamYuk*0.07f)); //Araç Üzerinde Ek Gösterim
						// Clicks are ignored while the tutorial stage stored in PlayerPrefs is 5,
						// so that tutorial step can't be pulled off course by opening the purchase
						// panel.
						if(ButonYap()&&PlayerPrefs.GetInt("ogretici")!=5){ //Dokunulmuþsa ve Öðretici Karakter Satýn Alýnma Aþamasýnda Deðilse
							genScrD.tikSesIslem(); //Týklama Sesi
							ekranAcIslem("muhasebeci",true,iconEkranTasitOnay,IESira[t1]); //Aracý Kat Ýnþasý Yapýlma Ýþlemine Yolla
							ogreticiTiklaVar=true;
						}
						if(iconEkranTasitOnay+IESira[t1]==seviyeGorevTasit){ //Eðer Ýþlenmekte Olan Araç Varsa
							tex(TexTur.MerMin,"gui/iconlar/ana_yildizmavi",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Ýþlemlerde Olduðunu Gösterir Ýconu Göster
						}
					}
				}
			}
		} else if(iconEkranMinibus){ //Minibusler Gözüküyor İse
			// Loops one past the owned count so the next purchase slot is also drawn; the t1<=5
			// guard caps this at the five minibus objects, so with 5 owned no purchase icon
			// appears.
			for(int t1=1;t1<=minibusAlinan+1;t1++){
				if(t1<=5){
					Vector3 minibusIconYonDon=Camera.main.WorldToScreenPoint((minibusObjeler["minibus"+t1]).position+new Vector3(0,0.02f,0)); //Pozisyon Belirle
					if(t1==minibusAlinan+1){ //Satýn Alma Ýçeriði Gösterimi
						tex(TexTur.MerMin,"gui/iconlar/uyari_arti",minibusIconYonDon.x,ey(ay(Screen.height-minibusIconYonDon.y)-0.08f),ey(0.1f),ey(0.1f)); //Sný Ýconunu Gösterim Yap
						if(ButonYap()){ //Butona Dokunulmuþ ise
							genScrD.tikSesIslem(); //Týklama Sesi Ýþleme
							icerikEkranOnay=true; //Ýçeriðin Gösterilebilisni Ýþle
							icerikEkranIslem="uyariPanel"; //Bildirim Ekraný
							panelUyari=true; //Minibüs Satýn Alma
							objeGosterAnaIslem(true,ObjeGosterTur.Minibus); //Minibüüs Objesini Göster
							genScrD.kamDurumKlit=true; //Kamerayý Belirlenmiþ Hale Getirmeyi Kapat
						}
					} else if(t1>(minibusAlinan-minibusKullanilan)){ //Minibüs Kullanýlýr Ýse
						tex(TexTur.MerMin,"gui/iconlar/uyari_birak",minibusIconYonDon.x,ey(ay(Screen.height-minibusIconYonDon.y)-0.08f),ey(0.1f),ey(0.1f)); //Útüllenemez Ýconu Gösterim Yap
					} else {
						tex(TexTur.MerMin,"gui/tasiticon/minibus",minibusIconYonDon.x,ey(ay(Screen.height-minibusIconYonDon.y)-0.08f),ey(0.1f),ey(0.1f)); //Minibüs Ýconunu Gösterim Yap
					}
				}
			}
		}
	}
	
	void iconEkranSirala(){ //Görüþ Açýsýna Göre Ýconlu Araçlarý Sýrala, En Çok Ön Plana Alanlarý Ýleride Göster
		if(iconEkranSiralaSay<=0){ //Eðer Sayý Sýfýra Ulaþýrsa
			IESira=new int[10]; //Araç Sýrasý ve Sayýsý
			float[] IEDizi=new float[10]; //1 Üncü Aracýn Kameradan Uzaklýðý
			for(int t1=0;t1<10;t1++){ //10 Tane Araç
				// Slot t1 holds vehicle number t1+1; park positions are keyed by the vehicle type
				// plus a number from 1 to 10, so every type needs all ten keys present.
				Vector3 tasitIconYonDon=Camera.main.WorldToScreenPoint(tasitObjelerParkPoz[iconEkranTasitOnay+(t1+1)]+new Vector3(0,0.08f,0)); //Pozisyon Belirle
				for(int t2=0;t2<10;t2++){ //10 Tane Araç
					// Insertion sort on screen depth, largest first: the farthest vehicle lands in
					// slot 0 and is drawn first, so nearer icons are drawn later and sit on top. A
					// depth of zero or less (behind the camera) never beats the zero-filled
					// entries, so the sort can leave fewer than ten real numbers and later slots
					// keep the value 0; those slots get no icon.
					if(tasitIconYonDon.z>IEDizi[t2]){ //Kameraya En Yakýn Aracý Tespit Et
						for(int t3=9;t3>t2;t3--){ //Dizi Deðerlerini Kaydýr
							IEDizi[t3]=IEDizi[t3-1]; //Son Deðeri Önce Týr
							IESira[t3]=IESira[t3-1]; //Son Deðeri Önce Türüde Týr
						}
						IEDizi[t2]=tasitIconYonDon.z; //Tespit Edilen Deðeri Ýþle
						IESira[t2]=t1+1; //Hangi Aracýn Ýþlenmesi Gerektiðini Tespit Et
						break;
					}
				}
			}
			// The sort runs only once every 50 calls, so the order can lag behind camera movement
			// by up to 50 frames; the counter is decremented on every call, including the one that
			// re-sorts.
			iconEkranSiralaSay=50; //Sayýyý Tekrar Ýþleme Al
		}
		iconEkranSiralaSay--;
	}
	
	void iconSimge(Transform iconObje,string ad){
		Vector3 iconYonDon=Camera.main.WorldToScreenPoint(iconObje.position+iconObje.TransformDirection(0,0.08f,0)); //Ïcon Ýçin Gerekli Olan Pozisyonu Belirle
		tex(TexTur.MerMin,"gui/iconlar/karakter_"+ad,iconYonDon.x,ey(ay(Screen.height-iconYonDon.y)-0.08f),ey(0.15f),ey(0.15f)); //Ýconu Göster
		if(ButonYap()){ //Buton Dokunulmaya Uygun Ýse
			genScrD.tikSesIslem();
			ekranAcIslem(ad,true); //Ekraný Aç Ýþle
			if(ad=="sofor"){ //Eðer Üzerine Dokunulan Iconlu Obje Þoför Ise
				ogreticiTiklaVar=true;
			}
		}
		// The first letter of the task vehicle's key decides which crew icon gets the task star: k
		// for the driver, g for the captain, u for the pilot. The empty check comes first so index
		// 0 exists.
		if(seviyeGorevTasit!=""&&((ad=="sofor"&&seviyeGorevTasit.ToCharArray()[0].ToString()=="k")||(ad=="kaptan"&&seviyeGorevTasit.ToCharArray()[0].ToString()=="g")||(ad=="pilot"&&seviyeGorevTasit.ToCharArray()[0].ToString()=="u"))){ //Eðer Ýþlemlerdeysey
			tex(TexTur.MerMin,"gui/iconlar/ana_yildizmavi",iconYonDon.x+ex(0.04f),ey(ay(Screen.height-iconYonDon.y)-0.12f),0,ey(0.08f)); //Ýundan Görev Olduðunu Göster
		} else if(ad=="depocu"&&PlayerPrefs.GetInt("depoDoluAdet")>=ticaretDepoAlinan){ //Eðer Depo Satýþý var ise
			tex(TexTur.MerMin,"gui/iconlar/uyari_unlem",iconYonDon.x+ex(0.04f),ey(ay(Screen.height-iconYonDon.y)-0.12f),0,ey(0.08f)); //Ýçeriðe Ünlem Göster
		}
	}
	
	void iconYonlu(Vector3 iconPoz,string ad){ //Vector3 için
		iconYonlu(new Vector2(iconPoz.x,iconPoz.z),ad,""); //X ve z yi Al
	}
	void iconYonlu(Vector2 iconPoz,string ad){
		iconYonlu(iconPoz,ad,"");
	}
	void iconYonlu(Vector3 iconPoz,string ad,string ad2){
		iconYonlu(new Vector2(iconPoz.x,iconPoz.z),ad,ad2); //X ve z yi Al
	}
	void iconYonlu(Vector2 iconPoz,string ad,string ad2){ //Yönle Ýconu Ýþleme
		Vector3 ts=Camera.main.WorldToScreenPoint(new Vector3(iconPoz.x,0,iconPoz.y));
		ts.y=Screen.height-ts.y;
		// On screen means x between 0.1 and 0.9 and y between 0.1 and 1 of the screen, measured
		// after y is flipped to GUI coordinates; anything outside falls back to an arrow at the
		// edge.
		if(ax(ts.x)<0.9f&&ax(ts.x)>0.1f&&ay(ts.y)<1f&&ay(ts.y)>0.1f){
			tex(TexTur.MerMin,"gui/"+ad,ts.x,ts.y-ey(0.08f),ey(0.15f),ey(0.15f));
			if(ad2!=""){tex(TexTur.MerMin,"gui/"+ad2,ts.x,ts.y-ey(0.08f),ey(0.15f),ey(0.15f));}
		} else {
			Vector2 r=genScrD.rayHesapla(new Vector2(iconPoz.x,iconPoz.y)); //Ray Hesapla
			// Maps the direction, expected to be in the -1..1 range, onto a ring at 40% of the
			// screen around the centre, e.g. r.x=1 gives x at 0.9 of the width.
			r=new Vector2(ex(0.5f+r.x*0.4f),ey(0.5f+r.y*0.4f));
			// RotateAroundPivot changes GUI.matrix for every later draw, so the matrix is saved
			// and restored to keep only the arrow rotated and not the icon drawn over it.
			Matrix4x4 matrixSon=GUI.matrix; //Daha Sonra Kullanýlabilmesi Ýçin Matrix Bilgisini Al
			GUIUtility.RotateAroundPivot(Quaternion.LookRotation(new Vector3(iconPoz.x,0,iconPoz.y)-genScrD.transform.position).eulerAngles.y-genScrD.transform.eulerAngles.y,new Vector2(r.x,r.y)); //Dönüþ Yap
			tex(TexTur.MerMin,"gui/iconlar/yon",r.x,r.y,ey(0.17f),ey(0.17f)); //Yön Gösterimi Ýþle
			GUI.matrix=matrixSon; //Dönüþ Yapmdan UÇ
			tex(TexTur.MerMin,"gui/"+ad,r.x,r.y,ey(0.13f),ey(0.13f)); //Konum Gösterimi Ýþle
			if(ad2!=""){tex(TexTur.MerMin,"gui/"+ad2,r.x,r.y,ey(0.13f),ey(0.13f));}
		}
	}
	
	void ekranAcIslem(){ //Tekrar Ekraný Kapatma Ýþlemi
		ekranAcIslem("",false,"",1);
	}
	
	void ekranAcIslem(string ad,bool islem){ //Eðer Kata Ýþleme Göre Ekraný Aç ve Kapat
		if(ad=="muhasebeci"){
			ekranAcIslem(ad,islem,"kamyon",1);
		} else {
			ekranAcIslem(ad,islem,"",1);
		}
	}
	
	void ekranAcIslem(string ad,bool islem,string tasitAd,int tasitSay){ //Eðer Kata Ýþleme Göre Ekraný Aç ve Kapat
		if(islem){
			// Every open first closes whatever panel is open, so state from the previous panel
			// never carries over; the vehicle name and number passed in survive because the close
			// branch writes them back.
			ekranAcIslem("",false,tasitAd,tasitSay); //Ekraný Kapat
			objeGosterKarakterIslem(true,ad); //Ýçerikler Oluþturulana Kadar Objeyi Gösterme Ýþlemi Yap
			panelIslem=ad; //Panel Ekraný Belirle
			panelEkranOnay=true; //Panel Ekranýnýn Ýþleme Alýnabilmesini Onayla
			panelAciklamaRandom=0; //Panel Açýklama Random
			if(ad=="muhasebeci"){ //Eðer Muhasebecilerle Konuþulacaksa
				genScrD.panelSesIslem(true); //Panel Ses Ýþlemi
				genScrD.karakterSesIslem(ad); //Ses Ýþlemi
				icerikEkranOnay=true; //Ýçeriðin Ýþleme Alýnabilmesi Ýçin Onayla
				icerikEkranIslem="tasit"; //Ýçeriðin Genel Olarak Yapacaðý Ýþlem
				iconEkranAnaOnay=false; //Iconlarý Gösterim Kapat
				tasitGosterAd=tasitAd; //Gösterilicek Aracýn Adýný Belirle
				tasitGosterSay=tasitSay; //Aracýn Katýný Belirle
				objeGosterAnaIslem(true,ObjeGosterTur.Tasit,tasitAd+tasitSay); //Aracýn Ýçerilde Gösterilmesi Ýçin Objeyi Göster  
				genScrD.kamDurumKlit=true; //Kamerayý Belirlenmiþ Hale Getirmeyi Kapat
				panelAciklamaRandom=Random.Range(0,3);
				// Value 2 is the remark about a region the level allows but that isn't bought yet;
				// if no region qualifies, it falls back to remark 0.
				if(panelAciklamaRandom==2){ //Eðer Seviyeden Dolayý Kullanýlamayan Bir Obje Var ise
					panelAciklamaEk="";
					for(int t1=0;t1<5;t1++){
						if(seviye>=bolgeSeviye[t1]&&bolgeAlinan<(t1+2)){
							panelAciklamaEk="var";
						}
					}
					if(panelAciklamaEk==""){panelAciklamaRandom=0;}
				}
				// Without a truck none of the remarks apply, so the default remark 0 is forced.
				if(tasitAlinan["kamyon"]==0){panelAciklamaRandom=0;} //Eðer Henüz Kamyon Alýnmamýþ İse Dohtur Far Mý Demiyecek
			} else if(ad=="sofor"||ad=="kaptan"||ad=="pilot"){ //Eðer Þoför veya Kaptana veya Pilota Konuþulacaksa
				genScrD.karakterSesIslem(ad); //Ses Ýþlemi
				if(ad=="sofor"){
					iconEkranTasitOnay="kamyon"; //Sadece kamyonlarýn Ýconlarýný GösterSin
				} else if(ad=="kaptan"){
					iconEkranTasitOnay="gemi"; //Sadece Gemilerin Ýconlarýný GösterSin
				} else if(ad=="pilot"){
					iconEkranTasitOnay="ucak"; //Sadece Uçaklarýn Ýconlarýný GösterSin
				}
				iconEkranAnaOnay=false; //Iconlarý Gösterim Kapat
				panelAciklamaRandom=Random.Range(0,2);
			} else if(ad=="sismanusta"){ //Eðer Sulularla Konuþulacaksa
				genScrD.karakterSesIslem(ad); //Ses Ýþlemi
				// Defaults to truck 1 only when nothing was selected before; with no vehicle at
				// all, the repair content stays closed and only the remark is picked.
				if(tasitGosterAd==""&&tasitAlinan["kamyon"]>0){
					tasitGosterAd="kamyon";
					tasitGosterSay=1;
				}
				if(tasitGosterAd!=""){ //Eðer Gösterilebilicek Araç Varsa
					genScrD.panelSesIslem(true); //Panel Ses Ýþlemi
					icerikEkranOnay=true; //Ýçeriðin Ýþleme Alýnabilmesi Ýçin Onayla
					iconEkranAnaOnay=false; //Iconlarý Gösterim Kapat
					objeGosterAnaIslem(true,ObjeGosterTur.Tasit,tasitGosterAd+tasitGosterSay); //Aracýn Ýçerilde Gösterilmesi Ýçin Objeyi Göster  
					genScrD.kamDurumKlit=true; //Kamerayý Belirlenmiþ Hale Getirmeyi Kapat
					tamirObjeTasitListele(tasitGosterAd,tasitGosterSay); //Tamir Aracýný Ayarla
				}
				panelAciklamaRandom=Random.Range(0,3);
			} else if(ad=="tasiyici"){ //Eðer Sulularla Konuþulacaksa
				genScrD.karakterSesIslem(ad); //Ses Ýþlemi
				iconEkranMinibus=true;//Minibüs Sayýsýný Göster
				iconEkranAnaOnay=false; //Iconlarý Gösterim Kapat
				panelAciklamaRandom=Random.Range(0,2);
			} else if(ad=="depocu"){ //Eðer Depocular ile Konuþulacaksa
				genScrD.karakterSesIslem(ad); //Ses Ýþlemi
				genScrD.panelSesIslem(true); //Panel Ses Ýþlemi
				icerikEkranOnay=true; //Ýçeriðin Ýþleme Alýnabilmesi Ýçin Onayla
				iconEkranAnaOnay=false; //Iconlarý Gösterim Kapat
				genScrD.kamDurumKlit=true; //Kamerayý Belirlenmiþ Hale Getirmeyi Kapat
				// When the filled storage count has reached the number of storage units bought,
				// the panel opens straight on the storage list instead of sales.
				if(PlayerPrefs.GetInt("depoDoluAdet")>=ticaretDepoAlinan){ //Eðer Satýþ Yapýlmasý Gerekiyor İse
					icerikEkranIslem="depo"; //Doðruda Deponun Listesini Göster
				} else {
					icerikEkranIslem="satis"; //Ýçeriðin Genel Olarak Yapacaðý Ýþlem
				}
				depoListele(ticaretDepoObjeler); //Depolarý Listele
				ticaretSatisListele(); //Satýþý Listele
				panelAciklamaRandom=Random.Range(0,3);
				if(panelAciklamaRandom==1||panelAciklamaRandom==2){ //Eðer Random Ýse veya Depoda Olanlara Bakýyor İse
					panelAciklamaEk="";
					// Remark 2 names the first item whose stock covers its required amount and has
					// no timer running; if none qualifies, it falls back to remark 1.
					if(panelAciklamaRandom==2){
						for(int t1=0;t1<6;t1++){ //Satýþ Objelerini Dönüyor
							if(ticaretSatisObjelerDepodaOlan[t1]>=ticaretSatisObjelerSay[t1]&&ticaretSatisObjelerSure[t1]==""){ //Eðer Týkzyorsa Ve Satýþa Hazýr ise
								panelAciklamaEk=dil.to[secDil+"_"+ticaretSatisObjeler[t1]];
								break;
							}
						}
					}
					if(panelAciklamaRandom==1||panelAciklamaEk==""){ //Eðer En Fazla Neyi Satabilirse
						panelAciklamaRandom=1;
						int tt=0;
						int ts=0;
						for(int t1=0;t1<6;t1++){ //Satýþ Objelerini Dönüyor
							// Picks the item with the largest price times amount. The strict
							// comparison keeps the earliest item on ties, and index 0 is used when
							// every product is zero.
							if(ts<(ticaretObjeFiyatlar[ticaretSatisObjeler[t1]]*ticaretSatisObjelerSay[t1])){ //Eðer Týkzyorsa Ve Satýþa Hazýr ise
								tt=t1;
								ts=(ticaretObjeFiyatlar[ticaretSatisObjeler[t1]]*ticaretSatisObjelerSay[t1]);
							}
						}
						panelAciklamaEk=dil.to[secDil+"_"+ticaretSatisObjeler[tt]];
					}
				}
			}
		} else {
			objeGosterAnaIslem(); //Tekrar Objeyi Gösterim Ýþlemlerini Kapatma
			objeGosterKarakterIslem(); //Karakterleri Gösterecek Ýhtiyaç Kalmadýðýndan Kapat
			panelEkranOnay=false;
			panelIslem="";
			icerikEkranOnay=false; //Ýçeriðin Ýþleme Alýnabilmesini Kapat
			icerikEkranIslem=""; //Ýçeriðin Genel Olarak Yapacaðý Ýþlem
			// Closing still stores the given vehicle, so the no-argument close resets the
			// selection to empty with number 1.
			tasitGosterAd=tasitAd; //Gösterlian Aracýn Adýný Belirle
			tasitGosterSay=tasitSay; //Aracýn Katýný Belirle
			iconEkranTasitOnay=""; //Araç Ýconlarýnýn Gösterimini Kapat
			iconEkranMinibus=false; //Minibüs Sayýsýný Gösterimi Kapat
			iconEkranAnaOnay=true; //Iconlarý Gösterim Ýþlemlerin Tekrar Yapýlmasýný Onayla
			genScrD.kamDurumKlit=false; //Kamerayý Yeniden Ayarla
			genScrD.otoKamPoz=Vector3.zero; //Kamera Pozisyonunu Vector3.zero Yap
			panelUyari=false;
			panelUyariIslem="";
			promosyonKodu="";
			
			icerikSliderOran=0;
			icerikSliderMouseSonPoz=0;
			icerikSliderDeltaYumsak=0;
		}
	}
}
