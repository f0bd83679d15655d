/*
 * Drives a video page inside a dialog's WebView by injecting JavaScript snippets. When a page
 * finishes loading, it sizes the first video element to the window and optionally requests
 * fullscreen. It closes the window if no video exists, then makes the dialog visible. A main-frame
 * 404 closes the window at once. Closing always goes through the page-side JSInterface.CloseWindow
 * call, and every link is loaded in the same WebView.
 */
using Android.App;
using Android.Webkit;
using Solrivex.Features.Inapps.Services;

namespace Solrivex.Android
{
    public class CustomWebViewClient : WebViewClient
    {
        private readonly Dialog _openedDialog;
        private readonly IBrowserInAppView _browserInAppView;

        /// <summary>
        /// Each callback sets this before running any script, because RunJavaScript always targets
        /// this view.
        /// </summary>
        private WebView _webView;

        public CustomWebViewClient(Dialog openedDialog, IBrowserInAppView browserInAppView)
        {
            _openedDialog = openedDialog;
            _browserInAppView = browserInAppView;
        }

        public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
        {
            base.OnReceivedHttpError(view, request, errorResponse);

            // Only a 404 on the main page closes the video; other HTTP errors and sub-resources
            // leave the dialog as it is.
            if (errorResponse.StatusCode == 404 && request.IsForMainFrame)
            {
                _webView = view;
                CloseVideoFromJs();
            }
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);

            _webView = view;

            // Sizing is queued before the existence check, and the dialog becomes visible only
            // after all scripts have been queued.
            InjectJavaScript();
            if (_browserInAppView.RunAsFullScreen)
            {
                MakeFullScreen();
            }
            CheckVideoDoesNotExist();

            _openedDialog.Window.DecorView.Visibility = global::Android.Views.ViewStates.Visible;
        }

        private void CloseVideoFromJs()
        {
            var js = "JSInterface.CloseWindow();";
            RunJavaScript(js);
        }

        private void CheckVideoDoesNotExist()
        {
            var js = @"
                const videoElement = document.getElementsByTagName('video')[0];
                if (!videoElement) {
                    JSInterface.CloseWindow();
                }";
            RunJavaScript(js);
        }

        private void InjectJavaScript()
        {
            // In landscape the video fills the window height with proportional width; in portrait
            // it fills the window width. When playback ends, the window is closed.
            var js = @"
                const videoElement = document.getElementsByTagName('video')[0];
                const landscape = innerHeight < innerWidth;
                if (landscape) {
                  videoElement.style.height = `${innerHeight}px`;
                  videoElement.style.width = 'auto';
                } else {
                  videoElement.style.width = `${innerWidth}px`;
                  videoElement.style.height = 'auto';
                }
                videoElement.allowfullscreen = true;
                videoElement.onended = (e) => { JSInterface.CloseWindow(); };";

            RunJavaScript(js);
        }

        private void MakeFullScreen()
        {
            var js = @"
                const videoElement = document.getElementsByTagName('video')[0];
                videoElement.requestFullscreen();";

            RunJavaScript(js);
        }

        private void RunJavaScript(string jsCode)
        {
            // Each snippet is wrapped in its own function and run as a javascript: URL. This keeps
            // the repeated const videoElement declarations of different snippets in separate
            // scopes, so they do not clash.
            var jsInvocation = $"javascript:(function() {{{jsCode}}})()";
            _webView.LoadUrl(jsInvocation);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // Returning true after loading the URL into the same view keeps navigation inside this
            // WebView.
            view.LoadUrl(url);
            return true;
        }
    }
}
