/*
 * Opens a URI by starting a view intent from the held activity, so the system picks the app that
 * handles that address.
 */
using System;
using Android.App;
using Android.Content;
using Solrivex.Common.Services;

namespace SlotSimulator.Android
{
    internal class AndroidBrowser : IBrowser
    {
        private readonly Activity _activity;

        public AndroidBrowser(Activity activity)
        {
            _activity = activity;
        }

        public void OpenPage(string uri)
        {
            _activity.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri)));
        }
    }
}
