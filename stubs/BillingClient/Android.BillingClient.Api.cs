// Plain stand-in for the Google Play Billing Library's types (Android.BillingClient.Api), written
// from the callers in Solrivex.Android and the InAppBilling stand-in built on it: product
// details, purchases and the answers of the store. No store stands behind it.
namespace Android.BillingClient.Api
{
	public class BillingClient : Java.Lang.Object
	{
		public static class SkuType
		{
			public const string Inapp = "inapp";
			public const string Subs = "subs";
		}
	}

	public enum BillingResponseCode
	{
		Ok,
		UserCancelled,
		BillingUnavailable,
	}

	public enum PurchaseState
	{
		Unspecified,
		Purchased,
		Pending,
	}

	public class BillingResult : Java.Lang.Object
	{
		public BillingResult(BillingResponseCode responseCode)
		{
			ResponseCode = responseCode;
		}

		public BillingResponseCode ResponseCode { get; }
	}

	public class SkuDetails : Java.Lang.Object
	{
		public string Sku { get; set; }

		public string Type { get; set; }

		public string Price { get; set; }

		public long PriceAmountMicros { get; set; }

		public string PriceCurrencyCode { get; set; }

		public string Description { get; set; }
	}

	public class Purchase : Java.Lang.Object
	{
		public string OrderId { get; set; }

		public string DeveloperPayload { get; set; }

		public string OriginalJson { get; set; }

		public string Signature { get; set; }

		public PurchaseState PurchaseState { get; set; }
	}
}
