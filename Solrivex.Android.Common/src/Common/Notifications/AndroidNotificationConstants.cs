/*
 * Holds the string keys used to look up push payload fields: title, message, type, background,
 * sound, text color, title and message sizes, and the crop flag.
 */
namespace Solrivex.Android.Common.Notifications
{
    public static class AndroidNotificationConstants
    {
        public const string TitleKey = "title";
        public const string MessageKey = "message";
        public const string TypeKey = "notificationType";
        public const string BgKey = "background";
        public const string SoundKey = "sound";
        public const string TextColor = "textColor";
        public const string TitleSize = "titleSize";
        public const string MessageSize = "messageSize";
        public const string CroppedKey = "cropPush";
    }
}
