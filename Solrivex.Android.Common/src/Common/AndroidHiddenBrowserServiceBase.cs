using System;
using Android.App;
using Android.Views;
using Android.Webkit;
using Solrivex.Common.Attribution;
using MetroLog;

namespace Solrivex.Android.Common
{
    /// <summary>
    /// Opens a URL in a dialog whose window stays invisible and closes it once the page has
    /// finished loading. The app supplies the dialog's layout and the id of its web view.
    /// </summary>
    public abstract class AndroidHiddenBrowserServiceBase : IHiddenBrowserService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(AndroidHiddenBrowserServiceBase));

        private readonly Activity _activity;

        protected AndroidHiddenBrowserServiceBase(Activity activity)
        {
            _activity = activity;
        }

        protected abstract int BrowserResourceId { get; }

        protected abstract int BrowserLayoutResourceId { get; }

        public void OpenHiddenBrowser(string url)
        {
            // Dialogs and web views must be made on the UI thread.
            _activity.RunOnUiThread(() =>
            {
                try
                {
                    Log.Info("Opening hidden browser for " + url);
                    var dialog = new Dialog(_activity) { Window = { DecorView = { Visibility = ViewStates.Invisible } } };
                    dialog.SetContentView(BrowserLayoutResourceId);
                    dialog.Show();
                    WebView webView = dialog.FindViewById<WebView>(BrowserResourceId);
                    webView.SetWebViewClient(new ClosingWebViewClient(dialog));
                    webView.Settings.JavaScriptEnabled = true;
                    webView.LoadUrl(url);
                }
                catch (Exception e)
                {
                    Log.Error("Exception on opening hidden browser", e);
                }
            });
        }

        /// <summary>
        /// Closes the dialog once the page has finished loading.
        /// </summary>
        private class ClosingWebViewClient : WebViewClient
        {
            private readonly Dialog _dialog;

            public ClosingWebViewClient(Dialog dialog)
            {
                _dialog = dialog;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                try
                {
                    _dialog.Dismiss();
                    _dialog.Dispose();
                    Log.Info("Hidden browser closed");
                }
                catch (Exception e)
                {
                    Log.Error("Exception on closing hidden browser", e);
                }
            }
        }
    }
}
