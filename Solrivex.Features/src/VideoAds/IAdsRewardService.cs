/*
 * Declares async calls to list currently available ads and to claim the reward for a viewed ad
 * type, each result wrapped in Maybe.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.VideoAds
{
    public interface IAdsRewardService
    {
        Task<Maybe<ListAdsAvailableResponse>> ListAdsAvailable();
        Task<Maybe<RewardAdsViewedResponse>> CollectAdViewed(string type);
    }
}
