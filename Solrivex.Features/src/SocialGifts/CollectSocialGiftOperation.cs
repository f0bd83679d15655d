/*
 * Collects a gift token as social coins, but only for a user who is not stand-alone. A stand-alone
 * user is sent through the BeSocial operation first. If that operation ends with the user no
 * longer stand-alone, the token is handed back to the gift source, and the run completes with
 * false either way. Otherwise InnerCollect calls the gift service and shows the collected popup
 * for a non-negative balance change.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.BeSocial.UI;

namespace Solrivex.Features.SocialGifts
{
    public class CollectSocialGiftOperation : CollectGiftOperationBase
    {
        private readonly IGiftService _giftService;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Only used to hand the token back after the user leaves stand-alone mode in
        /// BeforeExecute.
        /// </summary>
        private readonly ISocialGiftSource _giftSource;
        private readonly IAnalyticsService _analytics;

        public CollectSocialGiftOperation(
            GiftToken giftToken,
            IOperationContext context,
            IGiftService giftService,
            IAuthorizationHolder authorizationHolder,
            IBalanceUpdater balanceUpdater,
            ISocialGiftSource giftSource,
            ISocialGiftSource socialGiftSource,
            IAnalyticsService analytics) : base(giftToken, context, socialGiftSource, balanceUpdater)
        { 
            _giftService = giftService;
            _authorizationHolder = authorizationHolder;
            _giftSource = giftSource;
            _analytics = analytics;
        }

        protected override async Task InnerCollect()
        {
            var res = await _giftService.CollectSocialGiftByToken(Token.Token, SocialGiftType.SocialCoins).ConfigureAwait(false);
        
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

        protected override async Task<bool> BeforeExecute()
        {
            if (_authorizationHolder.IsStandAlone)
            {
                await Context.StartOperation<BeSocialOperation>("collect_social_gift").ConfigureAwait(false);

                // The state is read again after the BeSocial operation finishes, and the token
                // goes back only if it changed.
                if (!_authorizationHolder.IsStandAlone)
                {
                    _giftSource.ReturnToken(Token);  
                }
                
                // Returning false makes the base complete this run with false without collecting.
                return false;
            }
            
            return true;
        }
    }
}
