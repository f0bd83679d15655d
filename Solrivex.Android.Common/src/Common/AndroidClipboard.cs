/*
 * Copies text to the Android system clipboard through the activity passed in at construction.
 */
using Android.Content;
using Solrivex.Common.Services;

namespace Solrivex.Android.Common
{
    public class AndroidClipboard : IClipboard
    {
        private readonly global::Android.App.Activity _activity;

        public AndroidClipboard(global::Android.App.Activity activity)
        {
            _activity = activity;
        }

        public void Copy(string text)
        {
            // The service is looked up on each call, and setting Text replaces whatever the
            // clipboard held before.
            global::Android.Content.ClipboardManager clipboardManager = (global::Android.Content.ClipboardManager) _activity.GetSystemService(Context.ClipboardService);
            clipboardManager.Text = text;
        }
    }
}
