/*
 * Gives the shared hidden-browser base the WebView id and the Browsers layout, the same pair the
 * in-app browser dialog uses.
 */
using Android.App;
using Solrivex.Android.Common;

namespace Solrivex.Android
{
    public class AndroidHiddenBrowserService : AndroidHiddenBrowserServiceBase
    {
        public AndroidHiddenBrowserService(Activity activity): base(activity)
        {
        }

        protected override int BrowserResourceId => Resource.Id.webView;
        protected override int BrowserLayoutResourceId => Resource.Layout.Browsers;
    }
}
