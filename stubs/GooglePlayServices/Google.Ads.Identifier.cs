// Plain stand-in for Google Play services' advertising id client (Google.Ads.Identifier), written
// from the callers in Solrivex.Android: there is no advertising id to track, so the answer is the
// all-zero id.
using Android.Content;

namespace Google.Ads.Identifier
{
	public class AdvertisingIdClient : Java.Lang.Object
	{
		public static Info GetAdvertisingIdInfo(Context context) => new Info();

		public class Info : Java.Lang.Object
		{
			public string Id => "00000000-0000-0000-0000-000000000000";
		}
	}
}
