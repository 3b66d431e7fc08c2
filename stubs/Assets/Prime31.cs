// Stand-in for Prime31's Android plug-ins (AdMob and Google Play billing). No ad network and no
// store are reached: an interstitial that was requested is ready and showing it writes a line;
// billing answers unpaid - a purchase fails and the inventory owns nothing - unless a test's own
// call has marked a product owned (MarkOwned).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public static class AdMobAndroid
	{
		static bool s_Ready;
		public static void requestInterstital(string adUnitId) { s_Ready = true; Engine.Print("[ad] interstitial requested " + adUnitId); }
		public static bool isInterstitalReady() { return s_Ready; }
		public static void displayInterstital()
		{
			if (!s_Ready) return;
			s_Ready = false;
			Engine.Print("[ad] interstitial shown");
		}
		internal static void Reset() { s_Ready = false; }
	}

	public class GooglePurchase
	{
		public string productId;
		public override string ToString() { return "GooglePurchase " + productId; }
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public override string ToString() { return "GoogleSkuInfo " + productId; }
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		internal static void PurchaseSucceeded(GooglePurchase p) { purchaseSucceededEvent?.Invoke(p); }
		internal static void PurchaseFailed(string error, int code) { purchaseFailedEvent?.Invoke(error, code); }
		internal static void InventorySucceeded(List<GooglePurchase> p, List<GoogleSkuInfo> s) { queryInventorySucceededEvent?.Invoke(p, s); }
		internal static void Reset()
		{
			purchaseSucceededEvent = null; purchaseFailedEvent = null;
			queryInventorySucceededEvent = null; queryInventoryFailedEvent = null;
		}
	}

	public static class GoogleIAB
	{
		static readonly HashSet<string> s_Owned = new HashSet<string>();

		/// <summary>Test-facing only: the store will report this product as bought.</summary>
		public static void MarkOwned(string sku) { s_Owned.Add(sku); }
		internal static void Reset() { s_Owned.Clear(); }

		public static void init(string publicKey) { Engine.Print("[billing] init"); }

		public static void queryInventory(string[] skus)
		{
			List<GooglePurchase> owned = skus.Where(s_Owned.Contains).Select(s => new GooglePurchase { productId = s }).ToList();
			Engine.Print("[billing] query " + string.Join(",", skus) + ": owned " + owned.Count);
			GoogleIABManager.InventorySucceeded(owned, skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
		}

		public static void purchaseProduct(string sku)
		{
			if (s_Owned.Contains(sku))
			{
				Engine.Print("[billing] purchase " + sku + ": bought");
				GoogleIABManager.PurchaseSucceeded(new GooglePurchase { productId = sku });
			}
			else
			{
				Engine.Print("[billing] purchase " + sku + ": unpaid");
				GoogleIABManager.PurchaseFailed("unpaid", 1);
			}
		}
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log(obj is IEnumerable list && !(obj is string) ? "[" + string.Join(", ", list.Cast<object>()) + "]" : obj);
		}
	}
}
