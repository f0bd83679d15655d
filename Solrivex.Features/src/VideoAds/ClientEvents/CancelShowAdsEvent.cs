/*
 * "cancelShowAds" event for a failed or cancelled ad playback, carrying trigger and provider.
 */
namespace Solrivex.Features.VideoAds.ClientEvents
{
    public class CancelShowAdsEvent: BaseProviderAdsEvent
    {
        public CancelShowAdsEvent(AdsTrigger trigger, AdsProviders provider) : base("cancelShowAds", trigger, provider)
        {
        }
    }
}
