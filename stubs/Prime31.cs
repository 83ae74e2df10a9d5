// Stand-in for Prime31's Google Play billing plug-in: no store is reached. It answers unpaid:
// a purchase fails and the inventory holds no purchases, unless a test's own call to
// GoogleIAB.setPaidForTest marked that product paid. Events are raised at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public override string ToString() { return "purchase " + productId; }
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public override string ToString() { return "sku " + productId; }
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		internal static void PurchaseSucceeded(GooglePurchase purchase) { purchaseSucceededEvent?.Invoke(purchase); }
		internal static void PurchaseFailed(string error, int errorcode) { purchaseFailedEvent?.Invoke(error, errorcode); }
		internal static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { queryInventorySucceededEvent?.Invoke(purchases, skus); }

		internal static void Reset()
		{
			purchaseSucceededEvent = null;
			purchaseFailedEvent = null;
			queryInventorySucceededEvent = null;
			queryInventoryFailedEvent = null;
		}
	}

	public static class GoogleIAB
	{
		static readonly HashSet<string> paid = new HashSet<string>();

		/// <summary>
		/// Here init ignores the key and does nothing, while Prime31's plug-in uses it to start its
		/// connection to the billing service.
		/// </summary>
		public static void init(string publicKey) { }

		/// <summary>Test-only: the store now counts this product as bought.</summary>
		public static void setPaidForTest(string sku) { paid.Add(sku); }

		public static void queryInventory(string[] skus)
		{
			GoogleIABManager.QueryInventorySucceeded(
				skus.Where(paid.Contains).Select(s => new GooglePurchase { productId = s }).ToList(),
				skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
		}

		public static void purchaseProduct(string sku)
		{
			if (paid.Contains(sku))
				GoogleIABManager.PurchaseSucceeded(new GooglePurchase { productId = sku });
			else
				GoogleIABManager.PurchaseFailed("purchase of " + sku + " not paid", 1);
		}

		internal static void Reset()
		{
			paid.Clear();
			GoogleIABManager.Reset();
		}
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			UnityEngine.Debug.Log(obj is IEnumerable list && !(obj is string) ? "[" + string.Join(", ", list.Cast<object>()) + "]" : obj);
		}
	}
}
