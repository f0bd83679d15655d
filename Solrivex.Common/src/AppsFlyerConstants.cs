/*
 * AppsFlyer parameter and event name strings, kept in one place so every caller uses the exact af_
 * spellings.
 */
namespace Solrivex.Common
{
	public static class AppsFlyerConstants
	{
		public const string Revenue = "af_revenue";
		public const string Currency = "af_currency";
		public const string ContentType = "af_content_type";
		public const string ContentId = "af_content_id";
		public const string Purchase = "af_purchase";
	}
}
