/*
 * Drives the grand-prize popup. On creation it reports the popup as displayed and hooks the OK
 * button and the manager's EndFeature event. OnInitialize shows the popup, decides whether the
 * share checkbox appears, prints the first reward and adds it to the locally held balance.
 * Pressing OK reports a click, may share, hands the same amount and the button centre to the
 * parent popup controller, waits the configured delay and completes; EndFeature completes at once,
 * and OnStop reports the close.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Pulse;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Rewards
{
    public class CandylandMagicGrandPrizeRewardController : OperationControllerBase<CandylandMagicGrandPrizeRewardOperation, CandylandMagicGrandPrizeRewardView>
    {
        private readonly ICandylandMagicClientEvents _featureClientEvents;
        private readonly ICandylandMagicManager _featureManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly IUserInfoHolder _userInfoHolder;

        public CandylandMagicGrandPrizeRewardController(CandylandMagicGrandPrizeRewardView view, CandylandMagicGrandPrizeRewardOperation operation,
            ICandylandMagicClientEvents featureClientEvents,
            ICandylandMagicManager featureManager,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            ISharingManager sharingManager,
            IUserInfoHolder userInfoHolder)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _userInfoHolder = userInfoHolder;


            _featureClientEvents.PopupEvent(CandylandMagicPopupName.GrandPrize, CandylandMagicPopupEventValue.Displayed);


            // Subscription and removal delegates are passed together with each handler.
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
        }


        private void EndFeature()
        {
            // Completes with no sharing and no balance hand-off when the feature ends while the
            // popup is open.
            Operation.Complete(VoidType.Value);
        }


        private async Task CloseClicked()
        {
            if (!IsInitialized || !IsStarted) return; //protects agains repeated calls from flushed queue after navigation

            // Set before the first await, so input stays blocked for the whole share, balance and
            // delay sequence.
            View.BlockEvents = true;

            _featureClientEvents.PopupEvent(CandylandMagicPopupName.GrandPrize, CandylandMagicPopupEventValue.Click);


            if (View.ShareChb.Down)
                await ShareIfNeeded();

            double coinsValue = GetCoinsValue();
            // The balance update is started without awaiting; only the delay below holds
            // completion back.
            Operation.ParentController.UpdateBalance(coinsValue, View.OkBtn.GetNodeCenter());

            await GameTimer.Wait(_featureManager.RewardPopupDelayBeforeFlyingCoinsMilliseconds).ConfigureAwait(false);

            Operation.Complete(VoidType.Value);
        }


        protected override void OnInitialize()
        {
            base.OnInitialize();

            View.Modes_show();

            // The checkbox appears only when sharing is enabled, the session is not standalone and
            // the result carries a non-blank social gift id; in every other case it is hidden.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !String.IsNullOrWhiteSpace(Operation.Reward.SocialGiftId))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            var reward = Operation.Reward.Rewards.FirstOrDefault();
            if (reward != null)
            {
                // A missing RewardValue counts as 0; with no rewards at all, neither the text nor
                // the balance is touched.
                double rewardValue = reward.RewardValue ?? 0;

                View.PrizeText.Text = NumberFormatter.Format(rewardValue, 2);
                // The local balance rises here, at initialisation, not when OK is pressed.
                _userInfoHolder.User.Balance += rewardValue;
            }
        }


        private double GetCoinsValue()
        {
            // Repeats the lookup from OnInitialize, so the amount passed to the parent matches the
            // amount shown and added.
            var reward = Operation.Reward.Rewards.FirstOrDefault();
            double rewardValue = 0;
            if (reward != null)
            {
                rewardValue = reward.RewardValue ?? 0;
            }

            return rewardValue;
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(CandylandMagicPopupName.GrandPrize, CandylandMagicPopupEventValue.Closed);

            base.OnStop();
        }

        private async Task ShareIfNeeded()
        {
            // Checks standalone mode and the gift id again, here only against null, then the
            // checkbox state, before the sharing setting is turned on.
            if (_authorizationHolder.IsStandAlone || Operation.Reward.SocialGiftId == null) return;
            if (!View.SharingChecked) return;
            _appSettings.Sharing = true;

            // The shared amount is the user's balance delta from the step result, not the
            // displayed reward, and falls back to 0.
            double sum = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;

            await _sharingManager.ShareCandylandMagicGrandPrize(Operation.Reward?.SocialGiftId, sum).ConfigureAwait(false);
        }
    }
}
