// Plain stand-in for the Bolts App Links library (Bolts.AppLinks), written from the callers in
// Solrivex.Android.Common: no App Link target URL is read from an inbound intent, so there is none.
using Android.Content;

namespace Bolts
{
	public static class AppLinks
	{
		public static Android.Net.Uri GetTargetUrlFromInboundIntent(Context context, Intent intent) => null;
	}
}
