/*
 * Declares the video ad service used by callers. It reports whether a trigger supports ads and
 * whether a video is ready, initializes asynchronously, and either shows ads, returning the reward
 * response or a plain bool, or collects in-app. It also extends IBackHandler.
 */
using System.Threading.Tasks;

using Solrivex.Common.View;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.VideoAds
{
    public interface IVideoAdsService : IBackHandler
    {
        bool IsAdsSupported(AdsTrigger trigger);

        bool AreCollectionsLeft { get; }
        bool FeatureEnabled { get; }
        /// <summary>
        /// resumeUpdate defaults to false, so callers that omit it get the same behaviour as
        /// passing false explicitly.
        /// </summary>
        Task<RewardAdsViewedResponse> ShowAds(AdsTrigger trigger, bool resumeUpdate = false);
        Task Initialize();
        bool HavePreparedVideo();
        /// <summary>
        /// Nullable, so callers must handle the case where no reward amount is known.
        /// </summary>
        double? RewardCoins { get; }
        Task<bool> ShowAdsSimple(AdsTrigger trigger);
        Task<RewardAdsViewedResponse> CollectAdsInApp(AdsTrigger trigger, bool resumeUpdate = false);
    }
}
