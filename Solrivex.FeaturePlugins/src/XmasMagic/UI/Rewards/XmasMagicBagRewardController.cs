/*
 * Shows the reward popup for an opened bag and settles it. The constructor reports the popup as
 * displayed. OnInitialize wires the OK button and the manager's EndFeature event, picks the bag
 * and map visuals, shows the prize and adds it to the locally held user balance. Pressing OK
 * blocks further view events and may share the bag. It then hands the coin value to the parent
 * popup controller, waits the manager's configured delay and completes the operation. The
 * feature-end path also completes the operation, and both paths then start a gift refresh when the
 * celebrate-with-friends service allows notifications.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.Features;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.TopPanel;
using Pulse;
using Pulse.Scene;
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Solrivex.Network.Api.XmasMagic.Dto;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
    public class XmasMagicBagRewardController : OperationControllerBase<XmasMagicBagRewardOperation, XmasMagicBagRewardView>
    {
        private readonly IXmasMagicClientEvents _featureClientEvents;
        private readonly IXmasMagicManager _featureManager;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public XmasMagicBagRewardController(
            XmasMagicBagRewardView view,
            XmasMagicBagRewardOperation operation,
            IXmasMagicClientEvents featureClientEvents,
            IXmasMagicManager featureManager,
            DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IUserInfoHolder userInfoHolder,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            ISharingManager sharingManager,
            ICelebrateWithFriendsService celebrateWithFriendsService
        ) : base(
            view,
            operation
        )
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _userInfoHolder = userInfoHolder;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _celebrateWithFriendsService = celebrateWithFriendsService;

            // Sent at construction; OnStop sends the matching Closed event.
            _featureClientEvents.PopupEvent(XmasMagicPopupName.BagReward, XmasMagicPopupEventValue.Displayed);
        }

        protected override void OnInitialize()
        {
            SetupEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CloseClicked
            );

            // If the feature ends while this popup is open, it completes through EndFeature
            // without the OK path's sharing, balance update or delay.
            SetupActionEventHandler(
                act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,
                EndFeature
            );

            View.Modes_show();

            // The share checkbox is offered only when sharing is enabled, the client is not
            // stand-alone and the step result carries a non-blank social gift id. Otherwise it is
            // hidden, and CloseClicked then skips sharing.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone &&
                !string.IsNullOrWhiteSpace(Operation.StepResult.SocialGiftId))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            // Selects the view states by sending events built from the indices, e.g. BagIndex 3
            // sends "bag_3" and MapIndex 1 sends "map_1".
            View.BagStates.SendEventIfNeeded($"bag_{Operation.BagIndex}");
            View.FactoryTextStates.SendEventIfNeeded($"map_{Operation.MapIndex}");

            // Only the first reward of the step counts. With no rewards, the prize text and
            // balance are left unchanged. A null RewardValue counts as 0.0, and the value is
            // formatted with 2 as the second argument.
            var reward = Operation.Step.Rewards.FirstOrDefault();
            if (reward != null)
            {
                var awardValue = reward.RewardValue ?? 0.0;
                View.PrizeText.Text = NumberFormatter.Format(awardValue, 2);
                _userInfoHolder.User.Balance += awardValue;
            }
        }

        /// <summary>
        /// Handler for the manager's EndFeature event: completes with no result and starts the gift
        /// refresh without awaiting the returned task.
        /// </summary>
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
            CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        private async Task CloseClicked()
        {
            // Clicks before the controller is both initialized and started are ignored.
            if (!IsInitialized || !IsStarted) return;

            // Blocking view events keeps the popup from reacting to further input during the
            // share, the delay and completion below.
            View.Modes.BlockEvents = true;
            _featureClientEvents.PopupEvent(XmasMagicPopupName.BagReward, XmasMagicPopupEventValue.Click);

            // Shares only if the checkbox is both pressed and visible; ShareIfNeeded then repeats
            // its own stand-alone and gift id checks.
            if (View.ShareChb.Down && !View.ShareChb.Hidden)
            {
                await ShareIfNeeded();
            }

            // The coin value is read from the first reward again, null-safe as in OnInitialize,
            // and passed with the OK button's centre as the start point of the parent's balance
            // update.
            var reward = Operation.Step.Rewards.FirstOrDefault();
            double coinsValue = 0.0;
            if (reward != null)
            {
                coinsValue = reward.RewardValue ?? 0.0;
            }

            Operation.ParentController.UpdateBalance(coinsValue, View.OkBtn.GetNodeCenter());

            // Completion waits for the manager's configured delay, so the popup stays up after the
            // parent's balance update has been requested.
            await GameTimer.Wait(_featureManager.RewardPopupDelayBeforeFlyingCoinsMilliseconds).ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
            CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(XmasMagicPopupName.BagReward, XmasMagicPopupEventValue.Closed);
            base.OnStop();
        }

        /// <summary>
        /// Refreshes gifts only when the service reports that sending notifications is possible;
        /// both callers start it without awaiting the returned task.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returns without sharing when stand-alone or when the gift id is null. Otherwise, if the
        /// checkbox is checked, it records sharing as on in the app settings and shares the gift
        /// with the updated user's balance delta, or 0 when that delta is null.
        /// </summary>
        public async Task ShareIfNeeded()
        {
            if (_authorizationHolder.IsStandAlone || Operation.StepResult.SocialGiftId == null) return;
            if (View.SharingChecked)
            {
                _appSettings.Sharing = true;
                var sum = Operation.StepResult.UpdatedUser.BalanceDelta ?? 0;
                await _sharingManager.ShareXmasMagicBag(Operation.StepResult?.SocialGiftId, sum).ConfigureAwait(false);
            }
        }
    }
}
