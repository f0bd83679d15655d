/*
 * Loads a URL in a WebView held by a dialog whose decor view is invisible, and tears the dialog
 * down once a page finishes. OpenHiddenBrowser passes the URL to OpenUri. OpenUri moves to the
 * activity's UI thread and builds the dialog through CreateDialogByMainActivity. It then finds the
 * WebView in the inflated layout, attaches MarketingWebViewClient with a close callback, sets the
 * web settings and starts the load. Failures while opening and while closing are caught and
 * logged, so callers never see an exception from this path.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Solrivex.Common.Services;
using MetroLog;
using Application = Android.App.Application;

namespace Solrivex.Android
{
    /// <summary>
    /// Opens marketing URLs in a hidden dialog that closes itself once the page finishes loading.
    /// </summary>
    public class AndroidMarketingToolsService : BaseMarketingToolsService
    {
        /// <summary>
        /// Logs page events and runs the close callback on each OnPageFinished.
        /// </summary>
        private class MarketingWebViewClient : WebViewClient
        {
            /// <summary>
            /// A static logger is shared by every client instance and is named after the nested
            /// class, so its entries are kept apart from the service's.
            /// </summary>
            private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(MarketingWebViewClient));

            /// <summary>
            /// This field is invoked without a null check, so the constructor must receive a
            /// non-null action.
            /// </summary>
            private readonly Action _onPageFinished;

            public MarketingWebViewClient(Action onPageFinished)
            {
                _onPageFinished = onPageFinished;
            }

            /// <summary>
            /// This override only adds a debug log line for each resource URL; loading itself is
            /// left to the base.
            /// </summary>
            public override void OnLoadResource(WebView view, string url)
            {
                base.OnLoadResource(view, url);
                Log.Debug("OnLoadResource " + url);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                // The base call and the log line come before the callback, so the URL is recorded
                // even if closing fails.
                base.OnPageFinished(view, url);
                Log.Debug("OnPageFinished " + url);
                // Fires for every finished page, including redirects, so the dialog can close on
                // the first one.
                _onPageFinished();
            }

            /// <summary>
            /// This override only logs the start of each page load.
            /// </summary>
            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                Log.Debug("OnPageStarted " + url);
            }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(AndroidMarketingToolsService));

        /// <summary>
        /// The activity supplies the UI thread, the dialog context and the decor view used to size
        /// the dialog.
        /// </summary>
        private readonly Activity _activity;

        public AndroidMarketingToolsService(Activity activity, DeepLinkProcessor deepLinkProcessor, IMarketingServiceSettings marketingServiceSettings) : base(deepLinkProcessor, marketingServiceSettings)
        {
            _activity = activity;
        }

        /// <summary>
        /// Hidden browser requests add nothing here and go straight to OpenUri.
        /// </summary>
        public override void OpenHiddenBrowser(string url)
        {
            OpenUri(url);
        }

        public void OpenUri(string url)
        {
            // The dialog and WebView are created inside RunOnUiThread, so OpenUri can return
            // before the page has loaded.
            _activity.RunOnUiThread(() =>
            {
                try
                {
                    Log.Info("Opening Hidden browser for " + url);
                    // The dialog's decor view stays invisible, so the page loads out of sight.
                    Dialog dialog = CreateDialogByMainActivity(_activity, 0.8, 0.66);
                    // The WebView comes from the Browsers layout set in
                    // CreateDialogByMainActivity; if it is missing, the null reference is caught
                    // below and logged.
                    WebView webView = dialog.FindViewById<WebView>(Resource.Id.webView);

                    webView.SetBackgroundColor(Color.Black);
                    // The callback captures both the dialog and the WebView so it can release them
                    // when the page finishes.
                    webView.SetWebViewClient(new MarketingWebViewClient(() =>
                    {
                        try
                        {
                            // Dismiss comes before Dispose; any later page-finished call throws
                            // and only gets logged.
                            dialog.Dismiss();
                            // Dispose releases the managed wrappers only after the dialog has been
                            // dismissed.
                            dialog.Dispose();
                            webView.Dispose();
                            Log.Info("Hidden browser closed");
                        }
                        catch (Exception e)
                        {
                            Log.Error("Exception on closing hidden browser", e);
                        }
                    } ));

                    var webSettings = webView.Settings;
                    // JavaScript is on and media may autoplay, while cross-origin access from file
                    // URLs is switched off in both directions.
                    webSettings.JavaScriptEnabled = true;
                    webSettings.MediaPlaybackRequiresUserGesture = false;
                    webSettings.AllowUniversalAccessFromFileURLs = false;
                    webSettings.AllowFileAccessFromFileURLs = false;
                    // Allows window.open without a user gesture.
                    webSettings.JavaScriptCanOpenWindowsAutomatically = true;

                    // The client and settings are set up before LoadUrl, so the first page events
                    // already reach MarketingWebViewClient.
                    webView.LoadUrl(url);
                }
                catch (Exception e)
                {
                    // The exception is logged and not rethrown, so the caller is not told that
                    // opening failed.
                    Log.Error("Exception on opening hidden browser", e);
                }
            });
        }

        /// <summary>
        /// Same sizing as in AndroidBrowserInAppView: 80% by 66% of the activity decor view.
        /// </summary>
        private Dialog CreateDialogByMainActivity(Activity mainActivity, double mainWidthPercent, double mainHeightPercent)
        {
            // The decor view is made invisible in the initializer, before Show, so the dialog
            // never appears on screen.
            var dialog = new Dialog(mainActivity) { Window = { DecorView = { Visibility = ViewStates.Invisible } } };
            dialog.Show();
            dialog.Window.SetFlags(WindowManagerFlags.ShowWallpaper, WindowManagerFlags.ShowWallpaper);
            dialog.Window.DecorView.SystemUiVisibility = StatusBarVisibility.Visible;
            // Touches outside the dialog do not cancel it; it goes away only through the
            // page-finished callback.
            dialog.SetCanceledOnTouchOutside(false);
            dialog.SetContentView(Resource.Layout.Browsers);

            // Convert.ToInt32 rounds to the nearest integer. For example, a 1080 by 1920 decor
            // view gives 864 for the width and 1267.2, rounded to 1267, for the height.
            int width = Convert.ToInt32(mainActivity.Window.DecorView.Width * mainWidthPercent);
            int height = Convert.ToInt32(mainActivity.Window.DecorView.Height * mainHeightPercent);
            dialog.Window.SetLayout(width, height);
            return dialog;
        }
    }
}
