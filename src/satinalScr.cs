using UnityEngine;
using System.Collections;
using OnePF;

/// <summary>
/// The key shop on the GUIEkran object. ayarla sets up the store; once it answers, the six packs'
/// prices go into guiScr.anahtarfiyat and satinalAyarlandi turns true. A paid purchase of pack N
/// is consumed and credits that pack's keys through guiScr.anahtarIslem.
/// </summary>
public class satinalScr : MonoBehaviour {

	public bool satinalAyarlandi;
	guiScr guiScrD;
	int[] anahtarAdet = new int[] { 25, 60, 130, 280, 600, 1300 };
	string[] urunler = new string[] { "anahtar1", "anahtar2", "anahtar3", "anahtar4", "anahtar5", "anahtar6" };

	void Start () {
		guiScrD = gameObject.GetComponent<guiScr>();
		OpenIABEventManager.billingSupportedEvent += magazaAcildi;
		OpenIABEventManager.queryInventorySucceededEvent += urunlerGeldi;
		OpenIABEventManager.purchaseSucceededEvent += satinAlindi;
		OpenIABEventManager.consumePurchaseSucceededEvent += tuketildi;
		ayarla();
	}

	void OnDestroy () {
		OpenIABEventManager.billingSupportedEvent -= magazaAcildi;
		OpenIABEventManager.queryInventorySucceededEvent -= urunlerGeldi;
		OpenIABEventManager.purchaseSucceededEvent -= satinAlindi;
		OpenIABEventManager.consumePurchaseSucceededEvent -= tuketildi;
	}

	public void ayarla () {
		OpenIAB.init();
	}

	void magazaAcildi () {
		OpenIAB.queryInventory(urunler);
	}

	void urunlerGeldi (Inventory envanter) {
		for(int i = 0 ; i < urunler.Length ; i++){
			SkuDetails urun = envanter.GetSkuDetails(urunler[i]);
			guiScrD.anahtarfiyat[i] = urun.Price;
		}
		satinalAyarlandi = true;
	}

	public void anahtarSatinal (int paket) {
		if(satinalAyarlandi) OpenIAB.purchaseProduct(urunler[paket - 1]);
	}

	void satinAlindi (Purchase satis) {
		OpenIAB.consumeProduct(satis);
	}

	void tuketildi (Purchase satis) {
		int paket = System.Array.IndexOf(urunler, satis.Sku);
		guiScrD.StartCoroutine(guiScrD.anahtarIslem(anahtarAdet[paket], Vector2.zero));
	}
}
