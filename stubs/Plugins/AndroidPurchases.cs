// Stands in for the Android in-app billing plug-in. It answers unpaid: nothing counts as bought
// unless a test's own call to MarkBought says so. Purchase requests are only recorded.
using System.Collections.Generic;

public static class AndroidPurchases
{
	static readonly HashSet<string> bought = new HashSet<string>();
	public static List<string> Requested { get; } = new List<string>();
	public static bool Loaded { get; private set; }
	public static bool BillingStarted { get; private set; }

	/// <summary>For tests only: the store reports this product as bought.</summary>
	public static void MarkBought(string productId) => bought.Add(productId);

	internal static void Reset() { bought.Clear(); Requested.Clear(); Loaded = false; BillingStarted = false; }

	public static void Load() => Loaded = true;
	public static void StartInAppBilling() => BillingStarted = true;
	public static void StopInAppBilling() => BillingStarted = false;
	public static void PurchaseItem(string productId) => Requested.Add(productId);
	public static bool HasPurchased(string productId) => bought.Contains(productId);
}
