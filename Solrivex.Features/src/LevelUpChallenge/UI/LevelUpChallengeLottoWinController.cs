/*
 * Runs the win popup for a level-up challenge lotto bonus. The caller must call SetupReward before
 * OnInitialize, because OnInitialize reads _reward without a null check. OnInitialize fills the
 * multiplier and win texts, places the paid option's extra items into up to two booster slots,
 * shows or hides the sharing checkbox, switches the view between free and paid modes, and saves
 * the current goal to settings. A collect click reports a client event, shares when the checkbox
 * is down and then completes the operation. Stopping reports a close event.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.LevelUpChallenge.ClientEvents;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Levelup.Dto;
using MetroLog;
using Pulse;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeLottoWinController : OperationControllerBase<LevelUpChallengeLottoWinOperation, LevelUpChallengeLottoWinView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(LevelUpChallengeLottoWinController));

        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly ISettingsManager _settingsManager;        
        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        private readonly ILevelUpChallengeClientEvents _levelUpChallengeClientEvents;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFeatureFactory _featureFactory;

        /// <summary>
        /// Set only by SetupReward. A null payment option marks the bonus as free.
        /// </summary>
        private LevelUpBonusResultDTO _reward;
        private PaymentOptionDTO _paymentOption;
        private bool _isFreeBonus;

        public LevelUpChallengeLottoWinController(
            LevelUpChallengeLottoWinView view,
            LevelUpChallengeLottoWinOperation operation,
            IBalanceUpdater balanceUpdater,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            ISharingManager sharingManager,
            ISettingsManager settingsManager,
            ILevelUpChallengeManager levelUpChallengeManager,
            ILevelUpChallengeClientEvents levelUpChallengeClientEvents,
            IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper,
            IFeatureFactory featureFactory) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _settingsManager = settingsManager;
            _levelUpChallengeManager = levelUpChallengeManager;
            _levelUpChallengeClientEvents = levelUpChallengeClientEvents;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _featureFactory = featureFactory;
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, OnCollectClicked);
        }

        public void SetupReward(LevelUpBonusResultDTO reward, PaymentOptionDTO paymentOption)
        {
            _reward = reward;
            _paymentOption = paymentOption;
            // This flag picks the "show_free"/"show_paid" view event, the flag passed with every
            // WinPopupEvent and the "free"/"paid" label used when sharing.
            _isFreeBonus = paymentOption == null;
        }

        protected override void OnInitialize()
        {
            // A missing multiplier or balance delta is shown as the formatted value 0 rather than
            // failing.
            View.MultiplierTxt.Text = NumberFormatter.Format(_reward.Multiplier.GetValueOrDefault());
            View.WinTxt.Text = NumberFormatter.Format(_reward.UpdatedUser.BalanceDelta.GetValueOrDefault());            

            if (_paymentOption != null && _paymentOption.ExtraPurchaseItems != null)
            {
                // These two parallel lists are the booster slots. SetupExtraPurchaseItem removes
                // the first entry of each as it fills a slot, so with items A and B, A gets
                // BoosterCount/BoosterHolder and B gets the _1 pair.
                var amountTxts = new System.Collections.Generic.List<BitmapTextNode> { View.BoosterCount, View.BoosterCount_1 };
                var holders = new System.Collections.Generic.List<Node> { View.BoosterHolder, View.BoosterHolder_1 };

                // Only one or two items switch the layout. Any other count keeps the default
                // layout, and items past the second find no slot left.
                if (_paymentOption.ExtraPurchaseItems.Count == 1)
                {
                    View.winController_one_booster();
                }
                else if (_paymentOption.ExtraPurchaseItems.Count == 2)
                {
                    View.winController_two_booster();
                }

                foreach (var i in _paymentOption.ExtraPurchaseItems)
                {
                    SetupExtraPurchaseItem(i, amountTxts, holders);
                }
            }
            // The checkbox appears only when sharing is enabled, the session is not standalone,
            // and the reward carries a non-blank gift token. Otherwise it is hidden.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(_reward.GiftToken))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }
            View.Modes.SendEventIfNeeded(_isFreeBonus ? "show_free" : "show_paid"); 

            // Stores the manager's current goal as a string under "Goal". The write is skipped
            // when there is no state, store or section.
            var lastState = _levelUpChallengeManager.State;
            if (lastState != null)
            {
                var goalStore = _settingsManager.GetSettingsStore("LevelUpChallengeStore");
                var levelUpGoalSection = goalStore?.GetSection("GoalSection");
                if (levelUpGoalSection != null)
                {
                    levelUpGoalSection.Set("Goal", lastState.Goal.ToString());
                }
            }
            _levelUpChallengeClientEvents.WinPopupEvent(LevelUpChallengeEventValue.Show, _isFreeBonus);
        }

        /// <summary>
        /// Loads a "universal_item" scene for the item type, initializes it, and configures it
        /// through the parameter helper. It then attaches the scene to the next free slot on the
        /// game context. A null item or scene consumes no slot. The slot lists are shared across
        /// calls, so slots follow the order in which the marshalled callbacks run.
        /// </summary>
        private void SetupExtraPurchaseItem(ExtraPurchaseItemDTO extraItem, List<BitmapTextNode> amountTxts, List<Node> holders)
        {
            if (extraItem != null)
            {
                var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", extraItem.Type);

                if (itemView != null)
                {
                    itemView.Initialize();
                    _parameterHelper.SetupExtraPurchaseItem(extraItem.Type, itemView, extraItem, true);

                    ContextMarshaller.Marshal(View.Game, () =>
                    {
                        // Guards against more items than slots. A third item's scene is loaded but
                        // never attached.
                        if (amountTxts.Count == 0 || holders.Count == 0)
                        {
                            return;
                        }

                        var amountTxt = amountTxts.FirstOrDefault();
                        amountTxts.RemoveAt(0);

                        var holder = holders.FirstOrDefault();
                        holders.RemoveAt(0);

                        amountTxt.Text = _parameterHelper.GetCountText(extraItem);
                        holder.AddChild(itemView);

                        // If any feature lists this item type in DisabledAmountCollectibleType,
                        // the count text is hidden. The item view stays in the holder.
                        var disablingFeature = _featureFactory.GetFeatures().FirstOrDefault(feature => feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(extraItem.Type));
                        if (disablingFeature != null)
                        {
                            amountTxt.Hidden = true;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// The close event is sent only after the base stop has finished.
        /// </summary>
        protected override async Task OnStopAsync()
        {
            await base.OnStopAsync().ConfigureAwait(false);
            _levelUpChallengeClientEvents.WinPopupEvent(LevelUpChallengeEventValue.Close, _isFreeBonus);
        }

        private async Task OnCollectClicked()
        {
            _levelUpChallengeClientEvents.WinPopupEvent(LevelUpChallengeEventValue.Click, _isFreeBonus);
            // Sharing is awaited before Complete, so the operation does not finish until the share
            // call returns.
            if (View.ShareChb.Down)
            {
                await ShareIfNeeded();
            }                

            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Checks sharing, standalone mode and the checkbox again before sharing. When it does
        /// share, it first sets the app's Sharing setting to true, then sends the gift token, the
        /// balance delta (0 if missing) and a "free" or "paid" label.
        /// </summary>
        public async Task ShareIfNeeded()
        {
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone)
            {                
                if (_reward?.GiftToken != null)
                {
                    if (View.SharingChecked)
                    {
                        _appSettings.Sharing = true;
                        var sum = _reward.UpdatedUser.BalanceDelta.GetValueOrDefault();
                        await _sharingManager.ShareLevelUpChallengeWin(_reward.GiftToken, sum, _isFreeBonus ? "free" : "paid").ConfigureAwait(false);
                    }
                }
            }
        }
    }
}
