/*
 * Drives the workshop reward popup for a map's factory step. The constructor reports the popup as
 * displayed. OnInitialize hooks the OK button and the manager's EndFeature event, shows the popup,
 * sets up the share checkbox from the step result, prints the step's first reward, adds it to the
 * local balance and switches the factory art to the current map. Pressing OK reports a click, may
 * share, starts the parent's balance update, waits the configured delay, completes and then runs
 * the friends celebration check. EndFeature completes at once and starts the same check without
 * waiting for it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Pulse;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Rewards
{
    public class CandylandMagicWorkshopRewardController : OperationControllerBase<CandylandMagicWorkshopRewardOperation, CandylandMagicWorkshopRewardView>
    {
        private readonly ICandylandMagicClientEvents _featureClientEvents;
        private readonly ICandylandMagicManager _featureManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public CandylandMagicWorkshopRewardController(CandylandMagicWorkshopRewardView view, CandylandMagicWorkshopRewardOperation operation,
            ICandylandMagicClientEvents featureClientEvents,
            ICandylandMagicManager featureManager,
            IUserInfoHolder userInfoHolder,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            ISharingManager sharingManager,
            ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _userInfoHolder = userInfoHolder;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _celebrateWithFriendsService = celebrateWithFriendsService;
			
            _featureClientEvents.PopupEvent(CandylandMagicPopupName.WorkshopReward, CandylandMagicPopupEventValue.Displayed);
        }

        protected override void OnInitialize()
        {
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

            View.Modes_show();

            // Sharing eligibility comes from StepResult, while the shown reward comes from Step;
            // the checkbox appears only with sharing enabled, a non-standalone session and a
            // non-blank social gift id.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !String.IsNullOrWhiteSpace(Operation.StepResult.SocialGiftId))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            var reward = Operation.Step.Rewards.FirstOrDefault();
            if (reward != null)
            {
                // A null RewardValue counts as 0; an empty reward list leaves the prize text and
                // the balance untouched.
                double rewardValue = reward.RewardValue ?? 0;

                View.PrizeText.Text = NumberFormatter.Format(rewardValue, 2);
                _userInfoHolder.User.Balance += rewardValue;
            }

            // The state name is built from the map index, so MapIndex 2 sends map_2.
            View.FactoryStates.SendEventIfNeeded(string.Format("map_{0}", Operation.MapIndex));
        }


        private double GetCoinsValue()
        {
            var reward = Operation.Step.Rewards.FirstOrDefault();
            double rewardValue = 0;
            if (reward != null)
            {
                rewardValue = reward.RewardValue ?? 0;
            }

            return rewardValue;
        }


        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
            // The celebration task is started after completion and is not awaited, so EndFeature
            // returns right away.
            CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        private async Task CloseClicked()
        {
            if (!IsInitialized || !IsStarted) return; //protects agains repeated calls from flushed queue after navigation

            // Input is blocked on the Modes node before the first await, which covers sharing, the
            // balance update and the delay.
            View.Modes.BlockEvents = true;

            _featureClientEvents.PopupEvent(CandylandMagicPopupName.WorkshopReward, CandylandMagicPopupEventValue.Click);


            if (View.ShareChb.Down)
                await ShareIfNeeded();

            double coinsValue = GetCoinsValue();
            // Not awaited; the fixed delay below is what holds completion back.
            Operation.ParentController.UpdateBalance(coinsValue, View.OkBtn.GetNodeCenter());

            await GameTimer.Wait(_featureManager.RewardPopupDelayBeforeFlyingCoinsMilliseconds).ConfigureAwait(false);

            Operation.Complete(VoidType.Value);
            // The celebration check runs after the operation has completed, so it never delays
            // closing the popup.
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(CandylandMagicPopupName.WorkshopReward, CandylandMagicPopupEventValue.Closed);

            base.OnStop();
        }


        private async Task CelebrateWithFriendsIfNeeded()
        {
            // RefreshGifts runs only when the service reports that notifications can be sent;
            // otherwise the method ends without doing any work.
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
            }
        }

        private async Task ShareIfNeeded()
        {
            // Repeats the standalone check and the null gift id check, then shares only if the
            // checkbox is checked, turning the sharing setting on first.
            if (_authorizationHolder.IsStandAlone || Operation.StepResult.SocialGiftId == null) return;
            if (View.SharingChecked)
            {
                _appSettings.Sharing = true;
                // The shared sum is the balance delta from StepResult, which defaults to 0, not
                // the reward value that is shown.
                double sum = Operation.StepResult.UpdatedUser.BalanceDelta ?? 0;
                await _sharingManager.ShareCandylandMagicFactory(Operation.StepResult?.SocialGiftId, sum).ConfigureAwait(false);
            }
        }
    }
}
