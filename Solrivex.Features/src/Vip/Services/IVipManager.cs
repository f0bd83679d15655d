/*
 * Declares the VIP tier manager on top of IUserTierInfo. It is initialized from a
 * UserTierInfoResponse and can refresh that info asynchronously. It also covers the flags for
 * pending tier rewards and welcomes, the last shown points, tier checks and promotion lookup by
 * type.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Contribution.Dto;
using System.Threading.Tasks;

namespace Solrivex.Features.Vip.Services
{
    public interface IVipManager: IUserTierInfo 
    {
        bool NeedTierReward();
        void MarkTierRewarded();
        /// <summary>
        /// force defaults to false, so a plain call leaves the choice of whether to reload to the
        /// implementation.
        /// </summary>
        Task<VipBenefits> GetBenefits(bool force = false);

        double GetLastShownPoints();
        void UpdateLastShowPoints();
        void RememberLastTier();
        bool NeedTierWelcome();
        void Initialize(UserTierInfoResponse tierInfo);
        VipPromotionDTO GetPromotion(PromotionType type);
        DateTime UpdateTime { get; }
        Task RefreshTierInfo();
        bool IsHighestTier { get; }
        bool IsVipTier { get; }
        bool IsFirstVipTier { get; }
        /// <summary>
        /// Takes an explicit tier number, unlike IsVipTier, which reports on the current user.
        /// </summary>
        bool GetIsVipTier(int tier);
    }
}
