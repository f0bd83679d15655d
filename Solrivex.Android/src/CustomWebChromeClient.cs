/*
 * Chrome client for the in-app browser dialog. It supplies a blank poster for video elements and
 * forwards fullscreen requests to the base handling. The in-app view calls OnHideCustomView on it
 * when it closes.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Android.Webkit;

namespace Solrivex.Android
{
    public class CustomWebChromeClient : WebChromeClient
    {
        private readonly MainActivity _mainActivity;
        private readonly Dialog _dialog;
        private View _customView;
        private ICustomViewCallback _customViewCallback;
        private ScreenOrientation _originalOrientation;

        public override Bitmap DefaultVideoPoster
        {
            get
            {
                var view = _mainActivity.Window.DecorView;
                // Alpha8 keeps only an alpha channel and a new bitmap is zero-filled, so the
                // poster is fully transparent at the main window's size.
                return Bitmap.CreateBitmap(view.Width, view.Height, Bitmap.Config.Alpha8);
            }
        }

        public CustomWebChromeClient(MainActivity mainActivity, Dialog dialog)
        {
            _mainActivity = mainActivity;
            _dialog = dialog;
        }

        /// <summary>
        /// The requested orientation is dropped, and the request goes to the two-argument overload.
        /// </summary>
        public override void OnShowCustomView(View view, ScreenOrientation requestedOrientation, ICustomViewCallback callback)
        {
            OnShowCustomView(view, callback);
        }
    }
}
