/*
 * Shows the welcome popup after the social bonus flow inherited from FbRewardOperation. The user's
 * balance is read before the base flow runs. ShowRewardPopup is overridden to store the reward
 * instead of showing it, so a reward passed to it during the base flow ends up in _socialReward.
 * The popup operation then starts with the earlier balance and that reward. Failures in it are
 * logged and tracked as a rejected welcome gift.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.Analytics;
using Solrivex.Features.FbReward;
using MetroLog;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Features.HourlyBonus.Services;

namespace Solrivex.Features.WelcomeScreen
{
    public class WelcomeScreenOperation : FbRewardOperation
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<WelcomeScreenOperation>();
        /// <summary>
        /// Stays null if ShowRewardPopup is not called during the base flow.
        /// </summary>
        private SocialBonusInfo _socialReward;

        public WelcomeScreenOperation(
            IOperationContext context,
            IBonusService bonusService,
            ISettingsManager settingsManager,
            IClientProperties clientProperties,
            IAuthorizationHolder authorizationHolder,
            IUserInfoHolder userInfoHolder,
            IAnalyticsService analyticsService)
            : base(context, bonusService, settingsManager, clientProperties, authorizationHolder, userInfoHolder,
                analyticsService)
        {
        }

        protected override async Task InternalExecute()
        {
            // Captured before base.InternalExecute, so the popup receives the balance as it stood
            // before the base flow.
            var balance = _userInfoHolder.User.Balance;

            // This call is outside the try block, so an exception from the base flow is not caught
            // here.
            await base.InternalExecute();

            try
            {
                await Context.StartOperation<WelcomeScreenPopupOperation>(balance, _socialReward);
            }
            catch (Exception e)
            {
                OnException(e);
            }
        }

        protected override void OnException(Exception e)
        {
            Log.Warn("Exception: ", e);

            // The trigger is app_offline when the authorization holder reports stand-alone, and
            // app_online otherwise. The amount is 0, and the exception message is attached.
            _analyticsService.TrackEvent(new WelcomeGiftEvent(
                WelcomeGiftEventValue.rejected,
                _authorizationHolder.IsStandAlone ? WelcomeGiftTriger.app_offline : WelcomeGiftTriger.app_online, 0)
                .WithError(e.Message));
        }

        protected override Task ShowRewardPopup(SocialBonusInfo reward)
        {
            _socialReward = reward;
            // Returns an already-completed task, so the base flow does not wait on any UI.
            return Task.FromResult(VoidType.Value);
        }
    }
}
