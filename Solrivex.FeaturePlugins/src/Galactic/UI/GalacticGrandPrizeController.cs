/*
 * Runs the grand prize popup: it shows the first coins reward, adds it to the local balance, and
 * lets the player share the prize. The constructor logs Displayed and binds the OK button and the
 * manager's EndFeature event. OnInitialize shows the view, picks whether the share checkbox is
 * visible, and fills the win text. An OK click optionally shares, animates the coins on the
 * balance panel, completes the operation and then refreshes celebrate-with-friends gifts. Feature
 * end completes at once, and OnStop logs Closed.
 */
using System;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.Common.Services;
using Solrivex.Common.Controllers;
using System.Threading.Tasks;
using Solrivex.Common.Social;
using Pulse.Text;
using Solrivex.Common.Util;
using System.Linq;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.Features.TopPanel;
using Solrivex.Features.CelebrateWithFriends;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticGrandPrizeController : OperationControllerBase<GalacticGrandPrizeOperation, GalacticGrandPrizeView>
    {
        /// <summary>
        /// All dependencies arrive through the constructor and are only read afterwards.
        /// </summary>
        private readonly IGalacticClientEvents _featureClientEvents;
        private readonly IGalacticManager _featureManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        private readonly IUserInfoHolder _userInfoHolder;

        public GalacticGrandPrizeController(GalacticGrandPrizeView view, GalacticGrandPrizeOperation operation,
            IGalacticClientEvents featureClientEvents, IGalacticManager featureManager, IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings, ISharingManager sharingManager, DynamicBalancePanelHelper dynamicBalancePanelHelper, 
            ICelebrateWithFriendsService celebrateWithFriendsService, IUserInfoHolder userInfoHolder)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _celebrateWithFriendsService = celebrateWithFriendsService;
            _userInfoHolder = userInfoHolder;
            _featureClientEvents.PopupEvent(GalacticPopupName.GrandPrize, GalacticPopupEventValue.Displayed);

            SetupEventHandler(act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act, CloseClicked);

            // The action variant of the handler setup takes a plain synchronous method, which
            // EndFeature is.
            SetupActionEventHandler(act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act, EndFeature);
        }

        /// <summary>
        /// Feature end closes the popup without the balance animation or sharing.
        /// </summary>
        private void EndFeature()
        {
            // The operation completes first; the gift refresh task is started but not awaited, so
            // this handler returns right away.
            Operation.Complete(VoidType.Value);
            CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        private async Task CloseClicked()
        {
            // Ignores clicks before setup or after stop; BlockEvents then stops repeat clicks.
            if (!IsInitialized || !IsStarted) return;
            View.BlockEvents = true;
            _featureClientEvents.PopupEvent(GalacticPopupName.GrandPrize, GalacticPopupEventValue.Click);

            // Reads the same Down state that SharingChecked exposes, so ShareIfNeeded sees the
            // same choice.
            if (View.ShareChb.Down)
            {
                await ShareIfNeeded();
            }

            // Only the first coins reward is animated; a null value counts as 0.
            var coinsReward = Operation.Reward.Rewards.FirstOrDefault(p => p.RewardCurrency == "coins");
            if ((coinsReward != null))
            {
                // A reward entry with a null RewardValue animates 0 coins.
                var coinsValue = coinsReward.RewardValue ?? 0;
                // Awaited, so the animation, anchored at the OK button's center on the popup's
                // parent, finishes before the popup completes.
                await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), coinsValue);
            }
            // Completion waits for sharing and the animation; the gift refresh is awaited only
            // after it.
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            View.Modes_show();

            // Checkbox shows only with sharing enabled, a non-standalone login and a non-blank
            // gift id.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.Reward.SocialGiftId))
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            else
                View.ShareChb.Hidden = true;

            // Same first-match lookup as CloseClicked, so the shown amount and the animated amount
            // come from one reward entry.
            var coinsReward = Operation.Reward.Rewards.FirstOrDefault(p => p.RewardCurrency == "coins");

            if ((coinsReward != null))
            {
                // For example, a RewardValue of 1500 is passed to NumberFormatter.Format with 2 as
                // its second argument, and 1500 is added to Balance.
                var coinsValue = (double)(coinsReward.RewardValue ?? 0);
                View.WinText.Text = NumberFormatter.Format(coinsValue, 2);
                // Balance is raised locally when the popup opens, so the later panel only animates
                // the amount.
                _userInfoHolder.User.Balance += coinsValue;
            }
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(GalacticPopupName.GrandPrize, GalacticPopupEventValue.Closed);
            base.OnStop();
        }

        /// <summary>
        /// Gifts are refreshed only when the service reports that notifications can be sent.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_celebrateWithFriendsService.SentNotificationsPossible())
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
        }

        public async Task ShareIfNeeded()
        {
            // A whitespace-only id passes this check, unlike the blank check in OnInitialize.
            if (!_authorizationHolder.IsStandAlone && Operation.Reward.SocialGiftId != null)
            {
                if (View.SharingChecked)
                {
                    // The player's choice is stored in app settings before the share call is made.
                    _appSettings.Sharing = true;
                    // Shares the server balance delta, not the reward value; null counts as 0.
                    double sum = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;
                    await _sharingManager.ShareGalacticGrandPrize(Operation.Reward?.SocialGiftId, sum).ConfigureAwait(false);
                }
            }
        }
    }
}
