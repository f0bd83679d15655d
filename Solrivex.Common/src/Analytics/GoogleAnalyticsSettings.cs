/*
 * Holds the Google Analytics tracking id, which is fixed at construction because the setter is
 * private.
 */
namespace Solrivex.Common.Analytics
{
    public class GoogleAnalyticsSettings : IGoogleAnalyticsSettings
    {
        public GoogleAnalyticsSettings(string trackingId)
        {
            TrackingId = trackingId;
        }

        public string TrackingId { get; private set; }
    }
}
