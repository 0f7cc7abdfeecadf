// Stand-in for the OpenIAB in-app billing plug-in. There is no store here: it lists the key
// packs with plain prices, and no purchase is paid. Only a test's own call to
// OpenIAB.SetPaidForTest(true) lets a purchase succeed; no start, setting or file can.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
	public class Purchase
	{
		public string Sku;
	}

	public class SkuDetails
	{
		public string Price;
	}

	public class Inventory
	{
		internal Dictionary<string, SkuDetails> urunler = new Dictionary<string, SkuDetails>();
		public SkuDetails GetSkuDetails(string sku) { SkuDetails d; return urunler.TryGetValue(sku, out d) ? d : null; }
	}

	public static class OpenIAB
	{
		static bool odendi;
		static bool acik;

		/// <summary>For tests only: lets the next purchases succeed as paid.</summary>
		public static void SetPaidForTest(bool paid) { odendi = paid; }

		// The store answers through the scene's OpenIABEventManager object, as the plug-in does.
		static OpenIABEventManager Yonetici()
		{
			GameObject g = GameObject.Find("OpenIABEventManager");
			return g == null ? null : g.GetComponent<OpenIABEventManager>();
		}

		public static void init()
		{
			OpenIABEventManager y = Yonetici();
			acik = y != null;
			if (acik) y.BillingSupported();
		}

		public static void queryInventory(string[] skus)
		{
			OpenIABEventManager y = Yonetici();
			if (y == null || !acik) return;
			Inventory e = new Inventory();
			for (int i = 0; i < skus.Length; i++) e.urunler[skus[i]] = new SkuDetails { Price = "$" + (0.99m + 2 * i).ToString(System.Globalization.CultureInfo.InvariantCulture) };
			y.QueryInventorySucceeded(e);
		}

		public static void purchaseProduct(string sku)
		{
			OpenIABEventManager y = Yonetici();
			if (y == null) return;
			if (acik && odendi) y.PurchaseSucceeded(new Purchase { Sku = sku });
		}

		public static void consumeProduct(Purchase p)
		{
			OpenIABEventManager y = Yonetici();
			if (y != null) y.ConsumePurchaseSucceeded(p);
		}
	}
}

/// <summary>The plug-in's scene object: it raises the store's answers as events.</summary>
public class OpenIABEventManager : MonoBehaviour
{
	public static event Action billingSupportedEvent;
	public static event Action<OnePF.Inventory> queryInventorySucceededEvent;
	public static event Action<OnePF.Purchase> purchaseSucceededEvent;
	public static event Action<OnePF.Purchase> consumePurchaseSucceededEvent;

	internal void BillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
	internal void QueryInventorySucceeded(OnePF.Inventory e) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(e); }
	internal void PurchaseSucceeded(OnePF.Purchase p) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(p); }
	internal void ConsumePurchaseSucceeded(OnePF.Purchase p) { if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(p); }
}
