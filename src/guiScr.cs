using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class guiScr : MonoBehaviour {

	/// <summary>
	/// These references have no initializer. They stay null until assigned, and members of every
	/// part of this partial class can read them.
	/// </summary>
	genScr genScrD;
	dilScr dil;
	satinalScr satinal;
	guiEkScr guiEkD;

	/// <summary>
	/// Public fields are serialized and editable in the Inspector. Renaming one drops any value
	/// already saved for it.
	/// </summary>
	public string IslemVersiyon;
	public string durum;
	public string secDil;
	public string TestAd;	
	public bool TestOnay;
	public int TestInt;
	float kamYuk;
	int objeBulSay;
	SimpleJSON.JSONNode versiyonSonuc;
	bool promosyonSorgu;
	bool destekGonderOnay;
	bool ozelIzınOnay;
	Rect onRect;
	/// <summary>
	/// Unity serializes public fields, so values saved in the scene or prefab override these
	/// initializers. Editing a default here leaves existing instances unchanged.
	/// </summary>
	public float t1=0.15f;
	public float t2=0.19f;
	public float t3=0.68f;
	public float t4=0.72f;
	public float t5=0.8f;
	public float t6=0.65f;
	public float t7=0.2f;
	public float t8=0.35f;
	public GUISkin skin;
	public bool ogreticiOnay;
	int ogreticiAsama;
	bool ogreticiTiklaVar;
	float ogreticiOkAnimasyon;
	bool ogreticiOkAnimasyonYukari;

	public bool ButonKlit;
	public bool ButonBasVar;
	Vector2 ButonRect;
	Vector2 MouseRect;

	GameObject girisEfektGorevObj;
	GameObject girisEfektParkObj;
	public float yukleOran;
	public bool haritaAcikYukle;
	string[] yukleYazi;

	public Vector2 anaMousePosition;
	public Vector2 mousePoz;
	public Vector2 mouse2Poz;
	bool sanalDokun;
	int sanalDokunParmak;
	bool[] sanalDokunTik;
	Vector2 tmDeltaBas;
	Vector2 tmDelta;
	float tmDeltaSinir;
	public Vector2 tmDeltaOran;
	float joistikSagsol;
	float joistikGazBas;
	float joistikFrenBas;
	Vector2 mDeltaBas;
	public Vector2 mDeltaOran;
	public int testZamanEkle;

	public bool iconEkranAnaOnay;
	public Vector3 iconTasitParkPoz;
	Vector3 iconTasitParkRot;
	bool iconYonOnay;
	Vector3[] bolgeIconPozlar;
	string secilenTicaretObje;
	string iconEkranTasitOnay;
	bool iconEkranMinibus;
	int[] IESira;
	int iconEkranSiralaSay;
	float icerikEkranOran;
	bool icerikEkranOnay;
	string icerikEkranIslem;
	public string tasitGosterAd;
	int tasitGosterSay;
	int bolgeGosterSay;
	public string promosyonKodu;
	TouchScreenKeyboard klavye;
	public string[] anahtarfiyat;
	float icerikSliderOran;
	float icerikSliderMouseSonPoz;
	float icerikSliderDeltaYumsak;
	float icerikSliderMpoz;
	public string miniPanelIslem;
	string miniPanelIcerikIslem;
	int ticaretSatinAlAdet;
	float ayarAnimasyon;
	bool ayarAnimasyonYon;
	bool verilerSilindi;
	bool destekGonderildi;
	string destekYazi;

	float bayrakKay;
	/// <summary>
	/// These collections start as null. Each must be assigned before its first read or write, or it
	/// throws NullReferenceException.
	/// </summary>
	Dictionary<string,int> tasitSeviye;
	Dictionary<string,int> tasitDeger;
	float panelEkranOran;
	public bool panelEkranOnay;
	string panelAciklama;
	int panelAciklamaRandom;
	string panelAciklamaEk;
	public string panelIslem;
	bool panelUyari;
	string panelUyariIslem;
	string altButonHarita;
	public bool kameraDonHile;
	float altButonHaritaAnim;
	string bilgiEkranIslem;
	bool haritaButonOnay;
	public float bilgiEkranParaHareket;
	public float bilgiEkranAnahtarHareket;
	public float bilgiEkranSeviyeHareket;
	public Vector2 bilgiEkranParaPoz;
	public Vector2 bilgiEkranAnahtarPoz;
	public Vector2 bilgiEkranSeviyePoz;
	Rect bilgiEkranParaRect;
	public Texture2D bilgiEkranParaEKTex;
	public Texture2D bilgiEkranParaEKTexSiyah;
	public Texture2D bilgiEkranSeviyeEKTex;
	public Texture2D bilgiEkranTasitEKTex;
	public Texture2D bilgiEkranDepoEKTex;
	bool nesneEkranOnay;
	float nesneBoy;
	int nesneYon;
	float nesneDon;
	string mesajEkranMesaj;
	Vector2 mesajEkranPoz;
	float mesajEkranOran;
	float sinirEkranOran;
	public bool sinirEkranOnay;
	float sinirEkranSay;
	public float arizaEksil;
	float arizaEksilLerp;
	float arizaEksilOran;

	Dictionary<string,int> tasitAlinan;
	/// <summary>
	/// Each vehicle key maps to a jagged array, so every inner array can have its own length.
	/// </summary>
	Dictionary<string,string[][]> tasitAlinanObjeler;
	int minibusKullanilan;
	int[] minibusFiyat;
	int minibusAlinan;
	int[] bolgeFiyat;
	int[] bolgeSeviye;
	public int bolgeAlinan;	
	float seviyeKalan;
	public int seviyeOran;
	public int seviye;
	int seviyeAtladiGoster;
	string[] seviyeAtladiObje;
	string seviyeAtladiTasit;
	int seviyeAtladiBolge;
	int seviyeAtladiGerekliDepoBos;
	string seviyeGorevTasit;
	int seviyeIslemToplam;
	int seviyeIslemCikart;
	/// <summary>
	/// para, anahtar and seviye are plain ints with no bounds enforced here. Overflow and negative
	/// values are not prevented by these declarations.
	/// </summary>
	public int para;
	int paraIslemToplam;
	int paraIslemCikart;
	public int anahtar;
	int anahtarIslemToplam;
	int anahtarIslemCikart;
	Dictionary<string,int[]> gorevGecerliler;
	int[] kargoSure;
	string[] kargoTurler;
	int[] tamirObjeTasitListe;
	int[] tamirObjTasitDepodaOlan;
	Transform tamirObjeOtomobil;
	Transform anahtarObjeOtomobil;
	GameObject kargoObje;
	public Dictionary<int,string[]> ticaretObjeBolgeler;
	/// <summary>
	/// Being static, this dictionary is shared by every guiScr instance and is not reset when a
	/// scene reloads, so its contents outlive any single object.
	/// </summary>
	public static 	Dictionary<string,Vector3[]> ticaretObjeler;
	Dictionary<string,int> ticaretObjeFiyatlar;
	public bool ticaretOyunu;
	Dictionary<string,string[]> ticaretTasitDepoObje;
	string[] ticaretDepoObjeler;
	int ticaretDepoAlinan;
	Dictionary<int,int> ticaretDepoFiyat;
	/// <summary>
	/// ArrayList is untyped, so every element read from it must be cast.
	/// </summary>
	ArrayList depoListe;
	ArrayList depoListesay;
	int depoDoluSay;
	string[] ticaretSatisObjeler;
	int[] ticaretSatisObjelerSay;
	string[] ticaretSatisObjelerSure;
	int[] ticaretSatisObjelerDepodaOlan;

	GameObject objeGosterKarakterKamera;
	Dictionary<string,Vector3> objeGosterTasitPoz;
	Dictionary<string,float> objeGosterTasitBoy;
	GameObject objeForkObj;
	bool objeForkOnay;
	Transform objeForkKargoObj;
	Vector3 objeForkTasitPoz;
	Vector3 objeForkKargoPoz;
	GameObject objeGosterAnaKamera;
	Dictionary<string,Transform> tasitObjeler;
	Dictionary<string,Vector3> tasitObjelerParkPoz;
	Dictionary<string,Vector3> tasitObjelerParkRot;	
	Dictionary<string,Transform> minibusObjeler;
	Transform soforObje;
	Transform pilotObje;
	Transform kaptanObje;
	Transform tasiyiciObje;
	Transform sismanustaObje;
	Transform muhasebeciObje;
	Transform depocuObje;
	/// <summary>
	/// Starts false by default, like every bool field without an initializer.
	/// </summary>
	bool ilkOnEnable;
}
