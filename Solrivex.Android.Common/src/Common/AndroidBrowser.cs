/*
 * Opens a URI in whichever app handles it, by starting an ACTION_VIEW intent from the stored
 * activity.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Widget;
using Solrivex.Common.Services;

namespace Solrivex.Android.Common
{
    public class AndroidBrowser : IBrowser
    {
        private readonly Activity _activity;
        public AndroidBrowser(Activity activity)
        {
            _activity = activity;
        }
        
        public void OpenPage(string uri)
        {
            // Uri here resolves to Android.Net.Uri through the using directives.
            _activity.StartActivity(new Intent(Intent.ActionView,
                                                Uri.Parse(uri)));
        }
    }
}
