/*
 * A thin client over the contribution and gift APIs for VIP data. Each method builds a fresh
 * BaseRequest carrying the session token current at call time, so no request state is kept between
 * calls.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contribution;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Network.Api.Gift;
using Solrivex.Network.Services;

namespace Solrivex.Features.Vip.Services
{
    public class VipService : IVipService
    {
        private readonly ContributionApiService _contributuionApiService;
        private readonly GiftApiService _giftApiService;
        private readonly ISessionHolder _sessionHolder;

        public VipService(ContributionApiService contributuionApiService,
            GiftApiService giftApiService,
            ISessionHolder sessionHolder)
        {
            _contributuionApiService = contributuionApiService;
            _giftApiService = giftApiService;
            _sessionHolder = sessionHolder;
        }

        /// <summary>
        /// The two contribution calls return the API tasks directly, so results and exceptions
        /// reach the caller unchanged.
        /// </summary>
        public Task<ContributionClientConfigResponse> GetVipBenefitsConfig() =>
            _contributuionApiService.GetVipBenefitsConfig(new BaseRequest { Session = _sessionHolder.SessionToken });

        public Task<UserTierInfoResponse> GetUserTierInfo() =>
            _contributuionApiService.GetUserTierInfo(new BaseRequest { Session = _sessionHolder.SessionToken });

        public async Task<string> GenerateGiftForTierUp()
        {
            var result = await _giftApiService.GenerateGiftForTierUp(new BaseRequest { Session = _sessionHolder.SessionToken })
                .ConfigureAwait(false);

            // A null response yields null rather than throwing, so callers must handle a missing
            // gift token.
            return result?.GiftToken;
        }
    }
}
