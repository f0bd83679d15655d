/*
 * Controller for the grand prize popup. The operation hands it the reward. Initialization shows
 * the amount and sets up the share checkbox. The collect button then starts the coin animation,
 * shares if asked, completes the operation and refreshes celebrate-with-friends gifts. The
 * operation calls ShareIfNeeded and CelebrateWithFriendsIfNeeded again on the back key, which is
 * why both are public. Balance updates are resumed when the controller stops.
 */
namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    using System.Threading.Tasks;
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Services;
    using static Solrivex.Common.Services.Properties;
    using Solrivex.Common.Social;
    using Solrivex.Common.Util;
    using Solrivex.Features.CelebrateWithFriends;
    using Solrivex.FeaturePlugins.FarmHl.ClientEvents;
    using Solrivex.Network.Api.Farm.Dto;
    using Pulse;

    public class GrandPrizeController :
        OperationControllerBase<GrandPrizeOperation, GrandPrizeView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ICommonSharingManager _commonSharingManager;
        private readonly IFarmClientEvents _farmClientEvents;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        /// <summary>
        /// Filled by Setup. It must be set before OnInitialize runs, because both OnInitialize and
        /// ShareIfNeeded read it.
        /// </summary>
        FarmOfFunRewardDTO _reward;

        public GrandPrizeController(GrandPrizeView view, GrandPrizeOperation operation, IBalanceUpdater balanceUpdater, IAuthorizationHolder authorizationHolder, IAppSettings appSettings, ICommonSharingManager commonSharingManager, IFarmClientEvents farmClientEvents, ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(
                view,
                operation)
        {
            _balanceUpdater = balanceUpdater;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _commonSharingManager = commonSharingManager;
            _farmClientEvents = farmClientEvents;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }


        public void Setup(FarmOfFunRewardDTO reward)
        {
            _reward = reward;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _farmClientEvents.GrandPrizePopup(FarmRewardPopupValue.Displayed);
            // CollectClicked is bound to the view's collectBtnClicked event; SetupEventHandler
            // receives both the subscribe delegate and the unsubscribe delegate.
            SetupEventHandler(
                h => View.collectBtnClicked += h,
                h => View.collectBtnClicked -= h,
                CollectClicked, false);

            // Standalone sessions hide the share checkbox. Other sessions show it, checked or not
            // according to the sharing manager's default.
            if (!_authorizationHolder.IsStandAlone)
            {
                View.ShareChb_up_Sync(true);
                View.ShareChb.Down = _commonSharingManager.DefaultCheckState;
            }
            else
                View.ShareChb_hide_Sync(true);

            View.GrandPrizeTxt.Text = NumberFormatter.Format(_reward.RewardAmount);
            View.Modes_show();
        }


        private async Task CollectClicked()
        {
            _farmClientEvents.GrandPrizePopup(FarmRewardPopupValue.Collected);
            // The coin animation starts at the collect button's center. The 800 ms wait that
            // follows delays sharing and completion.
            _balanceUpdater.ResumeUpdateWithCoin(View.CollectBtn.GetNodeCenter(), CoinType.Spiral);
            await GameTimer.Wait(800).ConfigureAwait(false);
            await ShareIfNeeded().ConfigureAwait(false);
            // Completion waits until any sharing has finished, and the gift refresh starts only
            // after the popup is completed.
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        public async Task CelebrateWithFriendsIfNeeded()
        {
            // Gifts are refreshed only when the service reports that notifications can be sent;
            // otherwise nothing happens.
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
            }

        }

        public async Task ShareIfNeeded()
        {
            // Sharing needs all three: a session that is not standalone, a gift token on the
            // reward, and the checkbox left down.
            if (!_authorizationHolder.IsStandAlone && _reward.GiftToken != null)
                if (View.ShareChb.Down)
                {
                    _farmClientEvents.GrandPrizePopup(FarmRewardPopupValue.StartSharing);
                    // The app-wide Sharing flag is set before the share request starts.
                    _appSettings.Sharing = true;
                    await DoShare(_reward.GiftToken).ConfigureAwait(false);
                }
        }

        Task DoShare(string giftToken)
        {
            var sharingConfig = _commonSharingManager.CreateSimpleConfig(
                giftToken,
                "farm",
                "win",
                "Ya'll ready to win too?",
                "Get started with 200 Free Spins today!", "farm_hl",
                FarmHlConstants.Sharing.Properties, Properties.Sharing.Default);

            return _commonSharingManager.DoShare(sharingConfig);
        }


        protected override void OnStop()
        {
            base.OnStop();
            // Balance updates are resumed on every stop, not only after the collect path.
            _balanceUpdater.ResumeUpdate();
        }
    }
}
