/*
 * "startShowAds" event sent just before a provider plays an ad.
 */
namespace Solrivex.Features.VideoAds.ClientEvents
{
    public class StartShowAdsEvent: BaseProviderAdsEvent
    {
        public StartShowAdsEvent(AdsTrigger trigger, AdsProviders provider) : base("startShowAds", trigger, provider)
        {
        }
    }
}
