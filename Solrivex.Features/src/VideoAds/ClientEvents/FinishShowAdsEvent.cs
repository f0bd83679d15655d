/*
 * "finishShowAds" event sent after a show or collect finishes, carrying trigger and provider.
 */
namespace Solrivex.Features.VideoAds.ClientEvents
{
    public class FinishShowAdsEvent: BaseProviderAdsEvent
    {
        public FinishShowAdsEvent(AdsTrigger trigger, AdsProviders provider) : base("finishShowAds", trigger, provider)
        {
        }
    }
}
