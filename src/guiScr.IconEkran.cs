using UnityEngine;

public partial class guiScr : MonoBehaviour {
	
	void iconEkranTasitlar(){
		if(iconEkranTasitOnay!=""&&!icerikEkranOnay){ //Eğer Araç İconları Gösterilebilirse ve İçerik Ekranı Yok İse
			iconEkranSirala(); //Araçları Sırala (Kameraya Yakın Olan Diğerlerini Geçebilsin)
			for(int t1=0;t1<10;t1++){ //Araçları Sırasına GÖre Gösterim Yap  
				if((iconEkranTasitOnay=="kamyon"||iconEkranTasitOnay=="gemi"||iconEkranTasitOnay=="ucak")&&iconEkranSira[t1]!=0){ //Eğer Araç Kamyon, Gemi veya Uçak İse
					Vector3 tasitIconYonDon=Camera.main.WorldToScreenPoint(tasitObjelerParkPoz[iconEkranTasitOnay+iconEkranSira[t1]]+new Vector3(0,0.08f,0)); //Pozisyon Belirle
					// iconEkranSira holds numbers from 1 upward, so the test passes when the owned count
					// is at least this number; for example, with 3 owned, vehicles 1 to 3 get full
					// icons.
					if(tasitAlinan[iconEkranTasitOnay]>(iconEkranSira[t1]-1)){ //Eğer Aracın Tamamı Veya İlk Kata Sahipse
						tex(TexTur.MerMin,"gui/tasiticon/"+iconEkranTasitOnay+iconEkranSira[t1],tasitIconYonDon.x,ey(ay(Screen.height-tasitIconYonDon.y)-0.08f),ey(0.15f-kamYuk*0.07f),ey(0.15f-kamYuk*0.07f)); //Aracın İconunu Gösterim Yap
						if(ButonYap()){ //Butona Dokunulmuş ise
							genScrD.tikSesIslem(); //Tıklama Sesi İşleme
							tasitGosterAd=iconEkranTasitOnay; //Gösterilicek Aracın Adını Belirle
							tasitGosterSay=iconEkranSira[t1]; //Aracın Katını Belirle
							tasitSecIslem(); //Aracı Seçme İşlemi
							ogreticiTiklaVar=true;
						} else if(((int)gorevGet(iconEkranTasitOnay+iconEkranSira[t1],"bekle"))==1){ //Eğer Lojistik İşlemi Yapılıyorsa İlk Lojistik Verisini Sorgula ve Datadan Al (Bekle)
							string bekleKalan=gorevZamanKalan(iconEkranTasitOnay+iconEkranSira[t1]); //Bekleme Zamanı Ne Kadar Kaldı
							// An empty remaining-time string means the wait is over; the literal
							// "bekle" selects the waiting icon, and any other text selects the
							// drop-off icon.
							if(bekleKalan==""){ //Eğer Bekleme Zamanı Kalmamış İse
								tex(TexTur.MerMin,"gui/iconlar/uyari_onay",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Onay İçeriğini Göster
							} else if(bekleKalan=="bekle"){
								tex(TexTur.MerMin,"gui/iconlar/uyari_bekle",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Bekleme İconu İçeriğini Göster
							} else {
								tex(TexTur.MerMin,"gui/iconlar/uyari_birak",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Bekleme Kalan Zamanı Göster
							}
						} else if(ticaretTasitDepoDoluAdet(iconEkranTasitOnay+iconEkranSira[t1])>0){ //Eğer Dolu Depo Varsa
							tex(TexTur.MerMin,"gui/iconlar/uyari_depo",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Depo İçeriğini Göster
						} else if((float)tamirGet("derece",iconEkranTasitOnay+iconEkranSira[t1])<0.2f){ //Eğer Aracın Tamir Derecesi Belirli Oranın Altında ise
							tex(TexTur.MerMin,"gui/iconlar/ana_alet",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //Alet İçeriğini Göster
						} else if((Vector3)gorevGet(iconEkranTasitOnay+iconEkranSira[t1],"bitirpoz")!=Vector3.zero){ //Eğer Aracın Bırakabileceği Yer Tespit Edilmiş İse
							tex(TexTur.MerMin,"gui/iconlar/birak",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.12f)); //Bırakma İçeriğini Göster
						} else if(iconEkranTasitOnay+iconEkranSira[t1]==seviyeGorevTasit){ //Eğer İşlenmekte Olan Araç Varsa
							tex(TexTur.MerMin,"gui/iconlar/ana_yildizmavi",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //İşlemlerde Olduğunu Gösterir İconu Göster
						}
					} else if(tasitAlinan[iconEkranTasitOnay]>=(iconEkranSira[t1]-1)){ //Eğer Kata Yollanmayı Beklyen Araç İse
						tex(TexTur.MerMin,"gui/iconlar/uyari_arti",tasitIconYonDon.x,ey(ay(Screen.height-tasitIconYonDon.y)-0.08f),ey(0.15f-kamYuk*0.04f),ey(0.15f-kamYuk*0.07f)); //Araç Üzerinde Ek Gösterim
						// Clicks are ignored while the tutorial stage stored in PlayerPrefs is 5,
						// so that tutorial step can't be pulled off course by opening the purchase
						// panel.
						if(ButonYap()&&PlayerPrefs.GetInt("ogretici")!=5){ //Dokunulmuşsa ve Öğretici Karakter Satın Alınma Aşamasında Değilse
							genScrD.tikSesIslem(); //Tıklama Sesi
							ekranAcIslem("muhasebeci",true,iconEkranTasitOnay,iconEkranSira[t1]); //Aracı Kat İnşası Yapılma İşlemine Yolla
							ogreticiTiklaVar=true;
						}
						if(iconEkranTasitOnay+iconEkranSira[t1]==seviyeGorevTasit){ //Eğer İşlenmekte Olan Araç Varsa
							tex(TexTur.MerMin,"gui/iconlar/ana_yildizmavi",tasitIconYonDon.x+ex(0.04f-kamYuk*0.0175f),ey(ay(Screen.height-tasitIconYonDon.y)-0.12f),0,ey(0.08f)); //İşlemlerde Olduğunu Gösterir İconu Göster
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
					if(t1==minibusAlinan+1){ //Satın Alma İçeriği Gösterimi
						tex(TexTur.MerMin,"gui/iconlar/uyari_arti",minibusIconYonDon.x,ey(ay(Screen.height-minibusIconYonDon.y)-0.08f),ey(0.1f),ey(0.1f)); //Snı İconunu Gösterim Yap
						if(ButonYap()){ //Butona Dokunulmuş ise
							genScrD.tikSesIslem(); //Tıklama Sesi İşleme
							icerikEkranOnay=true; //İçeriğin Gösterilebilisni İşle
							icerikEkranIslem="uyariPanel"; //Bildirim Ekranı
							panelUyari=true; //Minibüs Satın Alma
							objeGosterAnaIslem(true,ObjeGosterTur.Minibus); //Minibüüs Objesini Göster
							genScrD.kamDurumKlit=true; //Kamerayı Belirlenmiş Hale Getirmeyi Kapat
						}
					} else if(t1>(minibusAlinan-minibusKullanilan)){ //Minibüs Kullanılır İse
						tex(TexTur.MerMin,"gui/iconlar/uyari_birak",minibusIconYonDon.x,ey(ay(Screen.height-minibusIconYonDon.y)-0.08f),ey(0.1f),ey(0.1f)); //Útüllenemez İconu Gösterim Yap
					} else {
						tex(TexTur.MerMin,"gui/tasiticon/minibus",minibusIconYonDon.x,ey(ay(Screen.height-minibusIconYonDon.y)-0.08f),ey(0.1f),ey(0.1f)); //Minibüs İconunu Gösterim Yap
					}
				}
			}
		}
	}
	
	void iconEkranSirala(){ //Görüş Açısına Göre İconlu Araçları Sırala, En Çok Ön Plana Alanları İleride Göster
		if(iconEkranSiralaSay<=0){ //Eğer Sayı Sıfıra Ulaşırsa
			iconEkranSira=new int[10]; //Araç Sırası ve Sayısı
			float[] iconEkranDerinlik=new float[10]; //1 Üncü Aracın Kameradan Uzaklığı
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
					if(tasitIconYonDon.z>iconEkranDerinlik[t2]){ //Kameraya En Yakın Aracı Tespit Et
						for(int t3=9;t3>t2;t3--){ //Dizi Değerlerini Kaydır
							iconEkranDerinlik[t3]=iconEkranDerinlik[t3-1]; //Son Değeri Önce Tır
							iconEkranSira[t3]=iconEkranSira[t3-1]; //Son Değeri Önce Türüde Tır
						}
						iconEkranDerinlik[t2]=tasitIconYonDon.z; //Tespit Edilen Değeri İşle
						iconEkranSira[t2]=t1+1; //Hangi Aracın İşlenmesi Gerektiğini Tespit Et
						break;
					}
				}
			}
			// The sort runs only once every 50 calls, so the order can lag behind camera movement
			// by up to 50 frames; the counter is decremented on every call, including the one that
			// re-sorts.
			iconEkranSiralaSay=50; //Sayıyı Tekrar İşleme Al
		}
		iconEkranSiralaSay--;
	}
	
	void iconSimge(Transform iconObje,string ad){
		Vector3 iconYonDon=Camera.main.WorldToScreenPoint(iconObje.position+iconObje.TransformDirection(0,0.08f,0)); //İcon İçin Gerekli Olan Pozisyonu Belirle
		tex(TexTur.MerMin,"gui/iconlar/karakter_"+ad,iconYonDon.x,ey(ay(Screen.height-iconYonDon.y)-0.08f),ey(0.15f),ey(0.15f)); //İconu Göster
		if(ButonYap()){ //Buton Dokunulmaya Uygun İse
			genScrD.tikSesIslem();
			ekranAcIslem(ad,true); //Ekranı Aç İşle
			if(ad=="sofor"){ //Eğer Üzerine Dokunulan Iconlu Obje Şoför Ise
				ogreticiTiklaVar=true;
			}
		}
		// The first letter of the task vehicle's key decides which crew icon gets the task star: k
		// for the driver, g for the captain, u for the pilot. The empty check comes first so index
		// 0 exists.
		if(seviyeGorevTasit!=""&&((ad=="sofor"&&seviyeGorevTasit[0]=='k')||(ad=="kaptan"&&seviyeGorevTasit[0]=='g')||(ad=="pilot"&&seviyeGorevTasit[0]=='u'))){ //Eğer İşlemlerdeysey
			tex(TexTur.MerMin,"gui/iconlar/ana_yildizmavi",iconYonDon.x+ex(0.04f),ey(ay(Screen.height-iconYonDon.y)-0.12f),0,ey(0.08f)); //İundan Görev Olduğunu Göster
		} else if(ad=="depocu"&&PlayerPrefs.GetInt("depoDoluAdet")>=ticaretDepoAlinan){ //Eğer Depo Satışı var ise
			tex(TexTur.MerMin,"gui/iconlar/uyari_unlem",iconYonDon.x+ex(0.04f),ey(ay(Screen.height-iconYonDon.y)-0.12f),0,ey(0.08f)); //İçeriğe Ünlem Göster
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
	void iconYonlu(Vector2 iconPoz,string ad,string ad2){ //Yönle İconu İşleme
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
			Matrix4x4 matrixSon=GUI.matrix; //Daha Sonra Kullanılabilmesi İçin Matrix Bilgisini Al
			GUIUtility.RotateAroundPivot(Quaternion.LookRotation(new Vector3(iconPoz.x,0,iconPoz.y)-genScrD.transform.position).eulerAngles.y-genScrD.transform.eulerAngles.y,new Vector2(r.x,r.y)); //Dönüş Yap
			tex(TexTur.MerMin,"gui/iconlar/yon",r.x,r.y,ey(0.17f),ey(0.17f)); //Yön Gösterimi İşle
			GUI.matrix=matrixSon; //Dönüş Yapmdan UÇ
			tex(TexTur.MerMin,"gui/"+ad,r.x,r.y,ey(0.13f),ey(0.13f)); //Konum Gösterimi İşle
			if(ad2!=""){tex(TexTur.MerMin,"gui/"+ad2,r.x,r.y,ey(0.13f),ey(0.13f));}
		}
	}
	
	void ekranAcIslem(){ //Tekrar Ekranı Kapatma İşlemi
		ekranAcIslem("",false,"",1);
	}
	
	void ekranAcIslem(string ad,bool islem){ //Eğer Kata İşleme Göre Ekranı Aç ve Kapat
		if(ad=="muhasebeci"){
			ekranAcIslem(ad,islem,"kamyon",1);
		} else {
			ekranAcIslem(ad,islem,"",1);
		}
	}
	
	void ekranAcIslem(string ad,bool islem,string tasitAd,int tasitSay){ //Eğer Kata İşleme Göre Ekranı Aç ve Kapat
		if(islem){
			// Every open first closes whatever panel is open, so state from the previous panel
			// never carries over; the vehicle name and number passed in survive because the close
			// branch writes them back.
			ekranAcIslem("",false,tasitAd,tasitSay); //Ekranı Kapat
			objeGosterKarakterIslem(true,ad); //İçerikler Oluşturulana Kadar Objeyi Gösterme İşlemi Yap
			panelIslem=ad; //Panel Ekranı Belirle
			panelEkranOnay=true; //Panel Ekranının İşleme Alınabilmesini Onayla
			panelAciklamaRandom=0; //Panel Açıklama Random
			if(ad=="muhasebeci"){ //Eğer Muhasebecilerle Konuşulacaksa
				genScrD.panelSesIslem(true); //Panel Ses İşlemi
				genScrD.karakterSesIslem(ad); //Ses İşlemi
				icerikEkranOnay=true; //İçeriğin İşleme Alınabilmesi İçin Onayla
				icerikEkranIslem="tasit"; //İçeriğin Genel Olarak Yapacağı İşlem
				iconEkranAnaOnay=false; //Iconları Gösterim Kapat
				tasitGosterAd=tasitAd; //Gösterilicek Aracın Adını Belirle
				tasitGosterSay=tasitSay; //Aracın Katını Belirle
				objeGosterAnaIslem(true,ObjeGosterTur.Tasit,tasitAd+tasitSay); //Aracın İçerilde Gösterilmesi İçin Objeyi Göster  
				genScrD.kamDurumKlit=true; //Kamerayı Belirlenmiş Hale Getirmeyi Kapat
				panelAciklamaRandom=Random.Range(0,3);
				// Value 2 is the remark about a region the level allows but that isn't bought yet;
				// if no region qualifies, it falls back to remark 0.
				if(panelAciklamaRandom==2){ //Eğer Seviyeden Dolayı Kullanılamayan Bir Obje Var ise
					panelAciklamaEk="";
					for(int t1=0;t1<5;t1++){
						if(seviye>=bolgeSeviye[t1]&&bolgeAlinan<(t1+2)){
							panelAciklamaEk="var";
						}
					}
					if(panelAciklamaEk==""){panelAciklamaRandom=0;}
				}
				// Without a truck none of the remarks apply, so the default remark 0 is forced.
				if(tasitAlinan["kamyon"]==0){panelAciklamaRandom=0;} //Eğer Henüz Kamyon Alınmamış İse Dohtur Far Mı Demiyecek
			} else if(ad=="sofor"||ad=="kaptan"||ad=="pilot"){ //Eğer Şoför veya Kaptana veya Pilota Konuşulacaksa
				genScrD.karakterSesIslem(ad); //Ses İşlemi
				if(ad=="sofor"){
					iconEkranTasitOnay="kamyon"; //Sadece kamyonların İconlarını GösterSin
				} else if(ad=="kaptan"){
					iconEkranTasitOnay="gemi"; //Sadece Gemilerin İconlarını GösterSin
				} else if(ad=="pilot"){
					iconEkranTasitOnay="ucak"; //Sadece Uçakların İconlarını GösterSin
				}
				iconEkranAnaOnay=false; //Iconları Gösterim Kapat
				panelAciklamaRandom=Random.Range(0,2);
			} else if(ad=="sismanusta"){ //Eğer Sulularla Konuşulacaksa
				genScrD.karakterSesIslem(ad); //Ses İşlemi
				// Defaults to truck 1 only when nothing was selected before; with no vehicle at
				// all, the repair content stays closed and only the remark is picked.
				if(tasitGosterAd==""&&tasitAlinan["kamyon"]>0){
					tasitGosterAd="kamyon";
					tasitGosterSay=1;
				}
				if(tasitGosterAd!=""){ //Eğer Gösterilebilicek Araç Varsa
					genScrD.panelSesIslem(true); //Panel Ses İşlemi
					icerikEkranOnay=true; //İçeriğin İşleme Alınabilmesi İçin Onayla
					iconEkranAnaOnay=false; //Iconları Gösterim Kapat
					objeGosterAnaIslem(true,ObjeGosterTur.Tasit,tasitGosterAd+tasitGosterSay); //Aracın İçerilde Gösterilmesi İçin Objeyi Göster  
					genScrD.kamDurumKlit=true; //Kamerayı Belirlenmiş Hale Getirmeyi Kapat
					tamirObjeTasitListele(tasitGosterAd,tasitGosterSay); //Tamir Aracını Ayarla
				}
				panelAciklamaRandom=Random.Range(0,3);
			} else if(ad=="tasiyici"){ //Eğer Sulularla Konuşulacaksa
				genScrD.karakterSesIslem(ad); //Ses İşlemi
				iconEkranMinibus=true;//Minibüs Sayısını Göster
				iconEkranAnaOnay=false; //Iconları Gösterim Kapat
				panelAciklamaRandom=Random.Range(0,2);
			} else if(ad=="depocu"){ //Eğer Depocular ile Konuşulacaksa
				genScrD.karakterSesIslem(ad); //Ses İşlemi
				genScrD.panelSesIslem(true); //Panel Ses İşlemi
				icerikEkranOnay=true; //İçeriğin İşleme Alınabilmesi İçin Onayla
				iconEkranAnaOnay=false; //Iconları Gösterim Kapat
				genScrD.kamDurumKlit=true; //Kamerayı Belirlenmiş Hale Getirmeyi Kapat
				// When the filled storage count has reached the number of storage units bought,
				// the panel opens straight on the storage list instead of sales.
				if(PlayerPrefs.GetInt("depoDoluAdet")>=ticaretDepoAlinan){ //Eğer Satış Yapılması Gerekiyor İse
					icerikEkranIslem="depo"; //Doğruda Deponun Listesini Göster
				} else {
					icerikEkranIslem="satis"; //İçeriğin Genel Olarak Yapacağı İşlem
				}
				depoListele(ticaretDepoObjeler); //Depoları Listele
				ticaretSatisListele(); //Satışı Listele
				panelAciklamaRandom=Random.Range(0,3);
				if(panelAciklamaRandom==1||panelAciklamaRandom==2){ //Eğer Random İse veya Depoda Olanlara Bakıyor İse
					panelAciklamaEk="";
					// Remark 2 names the first item whose stock covers its required amount and has
					// no timer running; if none qualifies, it falls back to remark 1.
					if(panelAciklamaRandom==2){
						for(int t1=0;t1<6;t1++){ //Satış Objelerini Dönüyor
							if(ticaretSatisObjelerDepodaOlan[t1]>=ticaretSatisObjelerSay[t1]&&ticaretSatisObjelerSure[t1]==""){ //Eğer Tıkzyorsa Ve Satışa Hazır ise
								panelAciklamaEk=dil.to[secDil+"_"+ticaretSatisObjeler[t1]];
								break;
							}
						}
					}
					if(panelAciklamaRandom==1||panelAciklamaEk==""){ //Eğer En Fazla Neyi Satabilirse
						panelAciklamaRandom=1;
						int tt=0;
						int ts=0;
						for(int t1=0;t1<6;t1++){ //Satış Objelerini Dönüyor
							// Picks the item with the largest price times amount. The strict
							// comparison keeps the earliest item on ties, and index 0 is used when
							// every product is zero.
							if(ts<(ticaretObjeFiyatlar[ticaretSatisObjeler[t1]]*ticaretSatisObjelerSay[t1])){ //Eğer Tıkzyorsa Ve Satışa Hazır ise
								tt=t1;
								ts=(ticaretObjeFiyatlar[ticaretSatisObjeler[t1]]*ticaretSatisObjelerSay[t1]);
							}
						}
						panelAciklamaEk=dil.to[secDil+"_"+ticaretSatisObjeler[tt]];
					}
				}
			}
		} else {
			objeGosterAnaIslem(); //Tekrar Objeyi Gösterim İşlemlerini Kapatma
			objeGosterKarakterIslem(); //Karakterleri Gösterecek İhtiyaç Kalmadığından Kapat
			panelEkranOnay=false;
			panelIslem="";
			icerikEkranOnay=false; //İçeriğin İşleme Alınabilmesini Kapat
			icerikEkranIslem=""; //İçeriğin Genel Olarak Yapacağı İşlem
			// Closing still stores the given vehicle, so the no-argument close resets the
			// selection to empty with number 1.
			tasitGosterAd=tasitAd; //Gösterlian Aracın Adını Belirle
			tasitGosterSay=tasitSay; //Aracın Katını Belirle
			iconEkranTasitOnay=""; //Araç İconlarının Gösterimini Kapat
			iconEkranMinibus=false; //Minibüs Sayısını Gösterimi Kapat
			iconEkranAnaOnay=true; //Iconları Gösterim İşlemlerin Tekrar Yapılmasını Onayla
			genScrD.kamDurumKlit=false; //Kamerayı Yeniden Ayarla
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
