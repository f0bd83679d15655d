/*
 * Analytics event "adsLoaded" that adds the provider's load time in milliseconds to the shared ads
 * event fields.
 */
using System.Globalization;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.VideoAds.ClientEvents
{
    public class AdsLoadedEvent: BaseProviderAdsEvent
    {
        private readonly long _loadingTime;
        public AdsLoadedEvent(long loadingTime, AdsTrigger trigger, AdsProviders provider): base("adsLoaded", trigger, provider)
        {
            _loadingTime = loadingTime;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            // Runs after the base fill, so EventValue is the load time. Invariant culture keeps
            // the text independent of the device locale.
            model.EventValue = _loadingTime.ToString(CultureInfo.InvariantCulture);
        }
    }
}
