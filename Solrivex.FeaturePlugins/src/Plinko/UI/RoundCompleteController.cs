/*
 * Runs the round-complete popup. The owning operation passes in the round reward, a compensation
 * and the round number through Setup. Initialization then logs the display, wires the collect and
 * close buttons, shows or hides the share checkbox, fills the round and prize texts and picks the
 * prize layout. Both collect and close end the same way: an optional share, then completing the
 * operation, then refreshing celebrate-with-friends gifts. Collect also starts a coin balance
 * update and a pause before that. Balance updates are resumed again when the controller stops.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Plinko.Dto;
using Pulse;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class RoundCompleteController : OperationControllerBase<RoundCompleteOperation,RoundCompleteView>
    {
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IPlinkoClientEvents _plinkoClientEvents;
        private readonly IAppSettings _appSettings;
        private readonly ICommonSharingManager _commonSharingManager;
        private readonly IClientProperties _clientProperties;
        private readonly IFeatureFactory _featureFactory;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        
        /// <summary>
        /// Set by Setup, which RoundCompleteOperation calls from OnCreated. OnInitializeAsync and
        /// ShareIfNeeded dereference it, so Setup has to run before initialization.
        /// </summary>
        private PlinkoRewardRoundDTO _reward;
        private CompensationDTO _rewardCompensation;
        private int _round;

        public RoundCompleteController(RoundCompleteView view,
            RoundCompleteOperation operation, 
            IDefaultSceneLoaderConfiguration defaultSceneLoader, 
            IBundleItemParameterHelper parameterHelper,
            IBalanceUpdater balanceUpdater,
            IAuthorizationHolder authorizationHolder,
            IPlinkoClientEvents plinkoClientEvents, 
            IAppSettings appSettings, 
            ICommonSharingManager commonSharingManager,
            IClientProperties clientProperties,
            IFeatureFactory featureFactory,
            ICelebrateWithFriendsService celebrateWithFriendsService) : base(view, operation)
        {
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _balanceUpdater = balanceUpdater;
            _authorizationHolder = authorizationHolder;
            _plinkoClientEvents = plinkoClientEvents;
            _appSettings = appSettings;
            _commonSharingManager = commonSharingManager;
            _clientProperties = clientProperties;
            _featureFactory = featureFactory;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        public void Setup (PlinkoRewardRoundDTO reward,CompensationDTO rewardCompensation, int round)
        {
            _reward = reward;
            _rewardCompensation = rewardCompensation;
            _round = round;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();
            _plinkoClientEvents.Popup(PlinkoPopup.RoundComplete, PlinkoPopupValue.Displayed,null);
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, CollectClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            // The checkbox appears only outside standalone mode and only when the reward carries a
            // gift token. ShareIfNeeded checks the same two conditions, so a hidden checkbox never
            // starts a share. Its initial state comes from the sharing manager's default.
            if (!_authorizationHolder.IsStandAlone && _reward.GiftToken != null)
            {
                View.ShareChb_up_Sync(true);
                View.ShareChb.Down = _commonSharingManager.DefaultCheckState;
            }
            else
            {
                View.ShareChb_hide_Sync(true);
            }
            View.RoundTxt.Text = NumberFormatter.Format(_round);
            View.PrizeTxt.Text = NumberFormatter.Format(_reward.RewardAmount);
            // Compensation is shown only for round 3. For any other round, null is passed and
            // SetupCompensation falls back to the coins layout; for example, round 2 shows coins
            // even when a compensation is present.
            SetupCompensation(_round == 3 ? _rewardCompensation : null);
        }

        private async Task CloseClicked()
        {
            // Sharing on close depends on the sharing.shareOnClose client property, with true as
            // the fallback. The collect path shares regardless of this property.
            if (_clientProperties.Get("sharing.shareOnClose", true))
            {
                await ShareIfNeeded().ConfigureAwait(false);
            }
            _plinkoClientEvents.Popup(PlinkoPopup.RoundComplete, PlinkoPopupValue.Closed,null);
            // Completed before the gift refresh is awaited, so the popup's result is not held up
            // by the celebrate-with-friends call.
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        private async Task CollectClicked()
        {
            _plinkoClientEvents.Popup(PlinkoPopup.RoundComplete, PlinkoPopupValue.Collected,null);
            // Starts the coin effect from the collect button's centre; sharing and completion
            // happen only after the 800 wait below finishes.
            _balanceUpdater.ResumeUpdateWithCoin(View.CollectBtn.GetNodeCenter(), CoinType.LargeCoins);
            await GameTimer.Wait(800).ConfigureAwait(false);
            await ShareIfNeeded().ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        public async Task CelebrateWithFriendsIfNeeded()
        {
            // Gifts are refreshed only when the service reports that notifications can be sent;
            // otherwise the method returns at once.
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
            }
        }

        public async Task ShareIfNeeded()
        {
             // Logs StartSharing and sets the app-level Sharing flag only when a share actually
             // begins, and sets the flag before awaiting the share.
             if (!_authorizationHolder.IsStandAlone && _reward.GiftToken != null && View.ShareChb.Down)
            {
                _plinkoClientEvents.Popup(PlinkoPopup.RoundComplete, PlinkoPopupValue.StartSharing,null);
                _appSettings.Sharing = true;
                await DoShare(_reward.GiftToken).ConfigureAwait(false);
            }
        }

        private Task DoShare(string giftToken)
        {
            // The config pairs the reward's gift token with fixed sharing texts and two property
            // sets: the plinko sharing properties and the common defaults.
            var config = _commonSharingManager.CreateSimpleConfig(
                giftToken,
                "plinko",
                "win",
                "Come play Plingo!",
                "Get started with 200 Free Spins today!",
                "plinko",
                new[] { PlinkoConstants.Sharing.Properties, Properties.Sharing.Default });
            return _commonSharingManager.DoShare(config);
        }

        private void SetupCompensation(CompensationDTO compensation)
        {
            // Only the first gift is used. A null compensation, a null gift list or an empty list
            // all fall through to the coins layout; a compensation with two gifts shows the first
            // gift's currency and amount.
            if (compensation != null && compensation.Gifts != null && compensation.Gifts.Count > 0)
            {
                var currencyType = compensation.Gifts[0].CurrencyType;
                var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
                // If no scene loads for the currency type, the method also falls through to the
                // coins layout.
                if (itemView != null)
                {
                    itemView.Initialize();
                    _parameterHelper.SetGeneralCollectibleItem(
                        currencyType,itemView,
                        compensation.Gifts[0].CurrencyParams,
                        compensation.Gifts[0].Value.GetValueOrDefault());
                    // These view changes are marshalled onto View.Game's context rather than
                    // applied directly from this method.
                    ContextMarshaller.Marshal(View.Game, () =>
                    {
                        View.Amount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);
                        View.BoosterHolder.AddChild(itemView);
                        View.prizeController_prizeController_booster_Sync(false);
                        // The amount text is hidden when any feature lists this currency type in
                        // its DisabledAmountCollectibleType; the item itself stays visible.
                        var feature = _featureFactory.GetFeatures()
                            .FirstOrDefault(feature => feature.DisabledAmountCollectibleType != null && 
                                                       feature.DisabledAmountCollectibleType.Contains(currencyType));
                        if (feature != null)
                        {
                            View.Amount.Hidden = true;
                        }
                    });
                    return;
                }
            }
            View.prizeController_prizeController_coins_Sync(true);
        }

        /// <summary>
        /// The close and back-key paths never call ResumeUpdateWithCoin, so balance updates are
        /// resumed here when the controller stops.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            _balanceUpdater.ResumeUpdate();
        }
    }
}
