using Android.App;
using Android.Content;
using Solrivex.Common;
using Uri = Android.Net.Uri;

namespace Solrivex.Android.Common
{
    /// <summary>
    /// Shares text through Android's send intents: to one app by its package, by mail or SMS, or
    /// through the system chooser.
    /// </summary>
    public class AndroidSharingService : ISharingService
    {
        private const string ActionSend = "android.intent.action.SEND";
        private const string ActionSendTo = "android.intent.action.SENDTO";
        private const string ExtraText = "android.intent.extra.TEXT";
        private const string ExtraSubject = "android.intent.extra.SUBJECT";

        private readonly Activity _activity;

        public AndroidSharingService(Activity activity)
        {
            _activity = activity;
        }

        public bool PlatformSupported => true;

        public void ShareViaWhatsUp(string message) => ShareTo("com.whatsapp", message);

        public void ShareViaViber(string message) => ShareTo("com.viber.voip", message);

        public void ShareViaTwiter(string message) => ShareTo("com.twitter.android", message);

        public void ShareViaFacebook(string message) => ShareTo("com.facebook.katana", message);

        public void ShareViaMail(string message)
        {
            StartSafely(new Intent(ActionSendTo, Uri.Parse("mailto:")).PutExtra(ExtraText, message));
        }

        public void ShareViaAddressBook(string message)
        {
            StartSafely(new Intent(ActionSendTo, Uri.Parse("smsto:")).PutExtra("sms_body", message));
        }

        /// <summary>
        /// The message already carries the link, so only the message is sent as text; the title
        /// becomes the subject and the chooser's title. Android's text share has no place for the
        /// description or the image.
        /// </summary>
        public void ShareMore(string message, string link = null, string title = null, string description = null, string image = null)
        {
            var intent = new Intent(ActionSend).SetType("text/plain").PutExtra(ExtraText, message);
            if (!string.IsNullOrEmpty(title))
            {
                intent.PutExtra(ExtraSubject, title);
            }

            StartSafely(Intent.CreateChooser(intent, title));
        }

        public bool NeedRemoveUrlScheme(string type)
        {
            return false;
        }

        private void ShareTo(string package, string message)
        {
            StartSafely(new Intent(ActionSend).SetType("text/plain").SetPackage(package).PutExtra(ExtraText, message));
        }

        /// <summary>
        /// A missing target app is not an error of the game: the share is dropped.
        /// </summary>
        private void StartSafely(Intent intent)
        {
            try
            {
                _activity.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
            }
        }
    }
}
