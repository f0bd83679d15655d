/*
 * Collects a gift by its token as a public gift. A non-negative balance change opens the gift
 * collected popup with that amount, zero included; a negative one only sends an analytics event.
 * Errors from the gift service propagate to CollectGiftOperationBase.InternalExecute, which picks
 * the popup and the result.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.SocialGifts
{
    public class CollectEmailGiftOperation : CollectGiftOperationBase
    {
        private readonly IGiftService _giftService;
        private readonly IAnalyticsService _analytics;

        public CollectEmailGiftOperation(
            GiftToken giftToken,
            IOperationContext context,
            IGiftService giftService,
            IBalanceUpdater balanceUpdater,
            ISocialGiftSource socialGiftSource,
            IAnalyticsService analytics) : base(giftToken, context, socialGiftSource, balanceUpdater)
        {
            _giftService = giftService;
            _analytics = analytics;
        }

        protected override async Task InnerCollect()
        {
            var res = await _giftService.CollectSocialGiftByToken(Token.Token, SocialGiftType.PublicGift).ConfigureAwait(false);
        
            // The balance delta of the updated user is taken as the collected amount.
            var giftSum = res.UpdatedUser.BalanceDelta;
            if (giftSum >= 0)
            {
                await Context.StartOperation<GiftCollectedOperation>(giftSum).ConfigureAwait(false);
            }
            else
            {
                _analytics.TrackEvent("SocialGifts", "NegativeBalance");
            }
        }
    }
}
