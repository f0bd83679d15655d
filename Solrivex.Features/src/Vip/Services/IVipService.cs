/*
 * Declares the remote VIP calls: benefits config, generating a tier-up gift and fetching tier
 * info, plus the promotion-type enum.
 */
using System.Threading.Tasks;

using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Vip.Services
{
    public enum PromotionType
    {
        /// <summary>
        /// TierUp is the only promotion type, tagged "tierUp".
        /// </summary>
        [Description("tierUp")]
        TierUp
    }

    public interface IVipService
    {
        Task<ContributionClientConfigResponse> GetVipBenefitsConfig();
        Task<string> GenerateGiftForTierUp();
        Task<UserTierInfoResponse> GetUserTierInfo();
    }
}
