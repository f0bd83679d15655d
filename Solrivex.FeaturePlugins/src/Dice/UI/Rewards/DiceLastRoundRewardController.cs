/*
 * Runs the final-round reward popup. On initialization it reports the display, credits the balance
 * delta to the local user, adds a character animation, and shows the first compensation gift
 * beside the grand prize text. It also sets up the share checkbox and starts an auto-close
 * deadline that is checked every frame. Close, OK, the back key and the expired deadline all go
 * through OnCollectButtonClicked, which animates the balance, shares when the checkbox is down,
 * and completes the operation. The manager's EndFeature event completes the operation directly,
 * and BlockEvents stops a second collect from starting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Icedice.Dto;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.Services;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.UI.Rewards
{
    public class DiceLastRoundRewardController : OperationControllerBase<DiceLastRoundRewardOperation, DiceLastRoundRewardView>
    {
        /// <summary>
        /// Scene name loaded together with the gift's currency type to build the gift icon.
        /// </summary>
        private const string ItemName = "universal_item";

        private readonly IDiceManager _featureManager;
        private readonly IDiceClientEvents _featureClientEvents;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;

        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IFeatureFactory _featureFactory;
        private readonly IViewFactory _viewFactory;
        private readonly ISharingManager _sharingManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DiceLastRoundRewardController>();

        /// <summary>
        /// Set at the end of OnInitialize and compared with the clock on every frame by OnUpdated.
        /// </summary>
        private DateTime _operationIsExpiredDateTime;

        public DiceLastRoundRewardController(DiceLastRoundRewardView view,
            DiceLastRoundRewardOperation operation,
            IDiceManager featureManager,
            IDiceClientEvents featureClientEvents,
            DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IUserInfoHolder userInfoHolder,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IFeatureFactory featureFactory,
            IViewFactory viewFactory,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            ISharingManager sharingManager
        ) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _userInfoHolder = userInfoHolder;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _featureFactory = featureFactory;
            _viewFactory = viewFactory;
            _sharingManager = sharingManager;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(DicePopupName.LastRoundReward, DicePopupEventValue.Displayed);

            // Close and OK share a single collect path.
            SetupEventHandler(a => View.closeBtnClicked += a, a => View.closeBtnClicked -= a, OnCollectButtonClicked);
            SetupEventHandler(a => View.okBtnClicked += a, a => View.okBtnClicked -= a, OnCollectButtonClicked);
            // Ending the feature completes the popup without the balance animation or sharing.
            SetupActionEventHandler(a => _featureManager.EndFeature += a, a => _featureManager.EndFeature -= a, EndFeature);

            View.Modes_popup_show();

            // The delta is credited when the popup opens; collect animates the same amount without
            // adding it again. A missing delta counts as 0.
            var rewardCoins = Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault();
            _userInfoHolder.User.Balance += rewardCoins;
            View.GrandPrizeTxt.Text = NumberFormatter.Format(rewardCoins);

            CreateYeti();

            var reward = Operation.Reward;
            var compensation = reward.State.RewardCompensation;
            // The returned list is empty when no gift is shown; otherwise SetupCompensation fills
            // it inside its marshalled callback.
            var items = SetupCompensation(compensation);
            NodeExtensions.AlignNodesByCenter(View.GrandPrizeTxt, View.BgFieldSize, items);

            // The checkbox appears only when sharing is possible; otherwise it is hidden.
            if (IsSharingPossible())
            {
                View.ShareChb_up();
                // The initial tick comes from the sharing manager's default.
                View.ShareChb.Down = _sharingManager.DefaultCheckState;
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            // Here the auto-close countdown starts as soon as the popup is shown.
            View.Updated += OnUpdated;

            // For example, with a duration of 5000 ms, collect starts on the first frame that
            // falls more than 5 s after initialization.
            _operationIsExpiredDateTime = DateTime.Now.AddMilliseconds(_featureManager.DurationAppearingPopupBeforeAutoCloseMilliseconds);
        }

        protected override async Task OnStopAsync()
        {
            // Removed first so a frame tick during the stop cannot start another collect.
            View.Updated -= OnUpdated;

            await base.OnStopAsync().ConfigureAwait(false);

            // The Closed event is reported after the base stop and before the hide animation.
            _featureClientEvents.PopupEvent(DicePopupName.LastRoundReward, DicePopupEventValue.Closed);

            await View.Modes.SendEventAndWait(View.PopupHideState, true).ConfigureAwait(false);
        }

        private void OnUpdated()
        {
            var now = DateTime.Now;
            if (_operationIsExpiredDateTime < now)
            {
                // Fires every frame after the deadline; only the first call passes the BlockEvents
                // guard.
                TaskEx.FireAndForget(OnCollectButtonClicked(), Log);
            }
        }

        private List<Node> SetupCompensation(CompensationDTO compensation)
        {
            var fieldSizeItems = new List<Node>();
            // A null compensation, a null gift list or an empty one switches to the default
            // grand-prize state with no extra nodes to align.
            if (compensation?.Gifts == null || compensation.Gifts.Count <= 0)
            {
                View.grandPrizeController_grandPrizeController_default_Sync(true);
                return fieldSizeItems;
            }

            // Only the first gift is displayed.
            var gift = compensation.Gifts[0];
            var currencyType = gift.CurrencyType;

            var itemView = _defaultSceneLoaderConfiguration.LoadDefaultScene(ItemName, currencyType);

            // If no scene loads for this currency type, the popup falls back to the default
            // grand-prize state.
            if (itemView == null)
            {
                View.grandPrizeController_grandPrizeController_default_Sync(true);
                return fieldSizeItems;
            }
            
            itemView.Initialize();
            var prize = gift.Value.GetValueOrDefault();
            _bundleItemParameterHelper.SetGeneralCollectibleItem(currencyType, itemView, gift.CurrencyParams, prize);
            // Attaching the item and switching to the booster state run through ContextMarshaller
            // on View.Game, and the field-size node is added to the returned list inside that
            // callback.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                View.Amount.Text = _bundleItemParameterHelper.GetCountText(gift);
                View.BoosterHolder.AddChild(itemView);
                View.grandPrizeController_grandPrizeController_booster_Sync(true);

                // The amount text is hidden when any feature lists this currency type in
                // DisabledAmountCollectibleType.
                var feature = _featureFactory.GetFeatures().FirstOrDefault(f =>
                    f.DisabledAmountCollectibleType != null && f.DisabledAmountCollectibleType.Contains(currencyType));
                var fieldSize = View.ItemFieldSize;
                fieldSizeItems.Add(fieldSize);
                if (feature != null)
                {
                    View.Amount.Hidden = true;
                }
            });
            return fieldSizeItems;
        }

        private void CreateYeti()
        {
            // The animation view is attached through the view's marshaller and then switched to
            // its show mode.
            var yetiView = _viewFactory.CreateView<DiceYetiyetiCompletedAnimation_5ViewBase>();
            View.Marshal(() => View.YetiHolder.AddChild(yetiView));
            yetiView.Modes_yeti_show();
        }

        public async Task OnCollectButtonClicked()
        {
            // Ignores calls before initialization or start and while BlockEvents is set; once it
            // is set here, nothing in this method clears it.
            if (!IsInitialized || !IsStarted) return;
            if (View.Modes.BlockEvents) return;
            View.Modes.BlockEvents = true;

            var rewardCoins = Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault();
            var startPosition = View.OkBtn.GetNodeCenter();
            await _dynamicBalancePanelHelper.Show(View.Parent, startPosition, rewardCoins);
            _featureClientEvents.PopupEvent(DicePopupName.LastRoundReward, DicePopupEventValue.Click);
            // The checkbox is read after the balance animation, so sharing happens last and
            // completion waits for ShareDiceLastRoundReward to finish.
            var needSharing = View.ShareChb.Down;
            if (needSharing)
            {
                await ShareIfNeededAsync(rewardCoins);
            }

            Operation.Complete(VoidType.Value);
        }

        private void EndFeature() => Operation.Complete(VoidType.Value);

        private bool IsSharingPossible()
        {
            // Sharing needs the manager enabled, a non-stand-alone session, and a non-blank
            // GiftToken, which is the token passed to ShareDiceLastRoundReward.
            return _sharingManager.Enabled && !_authorizationHolder.IsStandAlone &&
                   !string.IsNullOrWhiteSpace(Operation.Reward.GiftToken);
        }

        private async Task ShareIfNeededAsync(double reward)
        {
            // The app-wide Sharing flag is set before the share call.
            _appSettings.Sharing = true;
            await _sharingManager.ShareDiceLastRoundReward(Operation.Reward.GiftToken, reward);
        }
    }
}
