/*
 * Shows a web page inside a modal dialog that holds a WebView and is sized against the main
 * activity's window. OpenUri builds the dialog on the UI thread, then wires the close button, a
 * script bridge, a custom WebViewClient and a custom chrome client before it loads the URL.
 * CloseInApp can be reached from the close button or from page script. It hides the dialog, leaves
 * any fullscreen video view, raises CloseBtnClicked and dismisses the dialog. Both methods share
 * _openedDialog and _webChromeClient, so CloseInApp relies on an earlier OpenUri.
 */
using System;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Solrivex.Features.Inapps.Services;
using Pulse;

namespace Solrivex.Android
{
    public class AndroidBrowserInAppView : IBrowserInAppView
    {
        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event Action CloseBtnClicked = () => { };
        public event Action ButtonClicked = () => { };
        public event Action DontShowClicked = () => { };

        private MainActivity _mainActivity;
        private Dialog _openedDialog;
        private CustomWebChromeClient _webChromeClient;

        public Vector2D ButtonPosition { get; }
        public bool RunAsFullScreen { get; set; }

        public AndroidBrowserInAppView(Activity activity)
        {
            // The activity is kept only if it is a MainActivity; any other activity type leaves
            // this field null.
            _mainActivity = activity as MainActivity;
        }

        public void DisplayDontShowButton()
        {
        }

        public void OpenUri(string url)
        {
            // The dialog and the WebView are Android views, so they are built on the UI thread
            // even when OpenUri is called from elsewhere.
            _mainActivity.RunOnUiThread(() =>
            {
                // Size is 80% by 66% of the main window. For a 1920x1080 window that is 1536 by
                // 712.8, which rounds to 713.
                _openedDialog = CreateDialogByMainActivity(_mainActivity, 0.8, 0.66);
                _openedDialog.FindViewById<ImageButton>(Resource.Id.closeButton).Click += OnClosedButton;

                JavaScriptInterface jsInterface = new JavaScriptInterface(this);

                WebView webView = _openedDialog.FindViewById<WebView>(Resource.Id.webView);
                webView.SetBackgroundColor(global::Android.Graphics.Color.Black);
                webView.SetWebViewClient(new CustomWebViewClient(_openedDialog, this));

                _webChromeClient = new CustomWebChromeClient(_mainActivity, _openedDialog);
                webView.SetWebChromeClient(_webChromeClient);

                // Page script can call JSInterface.CloseWindow(), which ends in CloseInApp.
                webView.AddJavascriptInterface(jsInterface, "JSInterface");

                var webSettings = webView.Settings;
                webSettings.JavaScriptEnabled = true;
                webSettings.MediaPlaybackRequiresUserGesture = false;
                webSettings.AllowUniversalAccessFromFileURLs = false;
                webSettings.AllowFileAccessFromFileURLs = false;

                webView.LoadUrl(url);
            });
        }

        public void CloseInApp()
        {
            _mainActivity.RunOnUiThread(() =>
           {
               // The decor view is hidden first, so the user does not see teardown before Dismiss.
               _openedDialog.Window.DecorView.Visibility = ViewStates.Invisible;
               _webChromeClient.OnHideCustomView();
               // Listeners are told before Dismiss, whichever path triggered the close.
               CloseBtnClicked();
               _openedDialog.Dismiss();
           });
        }

        private Dialog CreateDialogByMainActivity(MainActivity mainActivity, double mainWidthPercent, double mainHeightPercent)
        {
            // The decor view starts invisible, so Show attaches the window without displaying it.
            var dialog = new Dialog(mainActivity) { Window = { DecorView = { Visibility = ViewStates.Invisible } } };
            dialog.Show();
            dialog.Window.SetFlags(WindowManagerFlags.ShowWallpaper, WindowManagerFlags.ShowWallpaper);
            dialog.Window.DecorView.SystemUiVisibility = StatusBarVisibility.Visible;
            dialog.SetCanceledOnTouchOutside(false);
            dialog.SetContentView(Resource.Layout.Browsers);

            // Convert.ToInt32 rounds to the nearest integer (ties to even) instead of truncating.
            int width = Convert.ToInt32(mainActivity.Window.DecorView.Width * mainWidthPercent);
            int height = Convert.ToInt32(mainActivity.Window.DecorView.Height * mainHeightPercent);
            dialog.Window.SetLayout(width, height);
            return dialog;
        }

        private void OnClosedButton(object sender, EventArgs e)
        {
            CloseInApp();
        }
    }
}
