/*
 * Sharing channels for social events, each tagged with a camelCase Description; ShareMore is
 * declared first, so it is zero and the default.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
    public enum BeSocialValue
    {
        [Description("shareMore")] ShareMore,
        [Description("whatsApp")] WhatsApp,
        [Description("sms")] Sms,
        [Description("email")] Email,
        [Description("viber")] Viber,
        [Description("twitter")] Twitter,
        [Description("facebook")] Facebook,
    }
}
