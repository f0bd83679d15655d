/*
 * AppsFlyer event named "longSession" that adds no values of its own.
 */
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
    public class SessionLengthEvent : AppsFlyerEvent
    {
        public SessionLengthEvent()
            : base("longSession")
        {
        }
    }
}
