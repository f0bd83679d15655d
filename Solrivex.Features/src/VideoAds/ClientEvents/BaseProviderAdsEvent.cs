/*
 * Ads event that also records which ad provider was involved, storing the provider's description
 * as the feature id.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.VideoAds.ClientEvents
{
    public class BaseProviderAdsEvent : BaseAdsEvent
    {
        private readonly AdsProviders _provider;
        public BaseProviderAdsEvent(string eventName, AdsTrigger trigger, AdsProviders provider)
            :base(eventName, trigger)
        {
            _provider = provider;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            // The fill chain runs BaseClientEvent, then the trigger initiator, then FeatureId
            // here, and then any subclass fields.
            base.FillEventModel(ref model);
            model.FeatureId = _provider.GetDescription();
        }

    }
}
