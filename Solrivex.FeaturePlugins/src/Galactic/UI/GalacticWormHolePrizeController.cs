/*
 * Shows the wormhole reward popup and pays out the coin rewards found in the operation's step
 * results. The constructor reports the popup as displayed. OnInitialize wires the buttons and
 * EndFeature, plays the show mode, fills both win texts and adds the coin sum to the user's
 * balance. A button close first awaits the balance panel for the same sum and only then completes
 * the operation, while EndFeature completes it at once. OnStop reports the popup as closed.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.TopPanel;
using Pulse.Scene;
using Solrivex.Common.Social;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticWormHolePrizeController : OperationControllerBase<GalacticWormHolePrizeOperation, GalacticWormHolePrizeView>
    {
        readonly IGalacticClientEvents _featureClientEvents;
        readonly IGalacticManager _featureManager;
        readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        readonly IUserInfoHolder _userInfoHolder;
        readonly IAuthorizationHolder _authorizationHolder;
        readonly IAppSettings _appSettings;
        readonly ISharingManager _sharingManager;
        readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public GalacticWormHolePrizeController(GalacticWormHolePrizeView view, GalacticWormHolePrizeOperation operation,
            IGalacticClientEvents featureClientEvents, IGalacticManager featureManager,
            DynamicBalancePanelHelper dynamicBalancePanelHelper, IUserInfoHolder userInfoHolder,
            IAuthorizationHolder authorizationHolder, IAppSettings appSettings, ISharingManager sharingManager,
            ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _userInfoHolder = userInfoHolder;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _celebrateWithFriendsService = celebrateWithFriendsService;

            _featureClientEvents.PopupEvent(GalacticPopupName.WormHoleReward, GalacticPopupEventValue.Displayed);
        }

        protected override void OnInitialize()
        {
            // SetupEventHandler takes CloseClicked, which returns a Task, while EndFeature below
            // goes through SetupActionEventHandler as a plain action.
            SetupEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CloseClicked);
            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);
            SetupActionEventHandler(
                act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,
                EndFeature);

            View.Modes_show();

            // Takes the first coins reward of each step, drops steps that have none and counts a
            // null RewardValue as 0. For steps holding coins 100, no coins, and 250, this gives
            // [100, 250] and a sum of 350.
            var winValues = Operation.StepResults.Select(p => p.Rewards.FirstOrDefault(k => k.RewardCurrency == "coins")).Where(p => p != null).Select(p => p.RewardValue ?? 0).ToList();
            var winSum = winValues.Sum(p => p);

            // Each value is rounded, formatted in short form with a G prefix and joined with " +
            // ", so two steps show as G<first> + G<second>, while WinText shows the full formatted
            // sum.
            View.OldWinText.Text = string.Join(" + ", winValues.Select(p => "G" + Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(System.Math.Round(p))));
            View.WinText.Text = NumberFormatter.Format(winSum);

            // The coins are credited here, during initialization, so the balance also rises when
            // the popup is ended by EndFeature, which skips the balance panel that CloseClicked
            // shows.
            _userInfoHolder.User.Balance += winSum;
        }

        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
            // The task is not awaited, so CelebrateWithFriendsIfNeeded is started and EndFeature
            // returns without waiting for it.
            CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        private async Task CloseClicked()
        {
            // Clicks before initialization or start are ignored. BlockEvents is raised before the
            // first await, so the view stops passing events while the balance panel plays.
            if (!IsInitialized || !IsStarted) return;
            View.BlockEvents = true;
            _featureClientEvents.PopupEvent(GalacticPopupName.WormHoleReward, GalacticPopupEventValue.Click);

            // Recomputes the same coin list and sum as OnInitialize, from the same StepResults.
            var rewardsValues = Operation.StepResults.Select(p => p.Rewards.FirstOrDefault(k => k.RewardCurrency == "coins")).Where(p => p != null).Select(p => p.RewardValue ?? 0).ToList();
            var sumRewardsValues = rewardsValues.Sum(p => p);
            // The balance panel is anchored at the OK button's centre under the view's parent, and
            // the operation completes only after this await finishes.
            await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), sumRewardsValues);
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(GalacticPopupName.WormHoleReward, GalacticPopupEventValue.Closed);
            base.OnStop();
        }

        public async Task CelebrateWithFriendsIfNeeded()
        {
        }
    }
}
