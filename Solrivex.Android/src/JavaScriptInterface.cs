/*
 * Bridge object the in-app view registers as "JSInterface", so page script can close the browser
 * dialog.
 */
using Android.Webkit;
using Solrivex.Features.Inapps.Services;
using Java.Interop;

namespace Solrivex.Android
{
    public class JavaScriptInterface : Java.Lang.Object
    {
        private readonly IBrowserInAppView _browserInAppView;

        public JavaScriptInterface(IBrowserInAppView browserInAppView)
        {
            _browserInAppView = browserInAppView;
        }

        /// <summary>
        /// Export makes the method callable from Java, and JavascriptInterface lets the WebView
        /// expose it to script. The WebView calls it off the UI thread, and CloseInApp posts its
        /// work back to the UI thread.
        /// </summary>
        [Export]
        [JavascriptInterface]
        public void CloseWindow()
        {
            _browserInAppView.CloseInApp();
        }
    }
}
