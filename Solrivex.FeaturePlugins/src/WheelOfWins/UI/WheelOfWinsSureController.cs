/*
 * The controller for the "are you sure" popup. Its result is true when the player presses buy and
 * false when they close it or the feature ends. On start it shows the formatted price of the
 * state's payment option and the largest win in the state. If the state holds a collectible, it
 * also shows that item instead of coins. Every display, click and close is reported to client
 * events.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Pulse;
using Pulse.Scene;
using System.Linq;
using Solrivex.Features;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsSureController : OperationControllerBase<WheelOfWinsSureOperation, WheelOfWinsSureView>
    {
        private readonly IWheelOfWinsClientEvents _featureClientEvents;
        private readonly IWheelOfWinsManager _featureManager;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFeatureFactory _featureFactory;

        public WheelOfWinsSureController(WheelOfWinsSureView view, WheelOfWinsSureOperation operation,
            IWheelOfWinsClientEvents featureClientEvents,
            IWheelOfWinsManager featureManager, IPriceFormatter priceFormatter, 
            IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper, IFeatureFactory featureFactory) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _priceFormatter = priceFormatter;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _featureFactory = featureFactory;

            // Handlers are registered through SetupEventHandler with both an add and a remove
            // delegate, so the base class can unsubscribe them later.
            SetupEventHandler(act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act, OnCloseClicked);

            SetupEventHandler(act => View.buyBtnClicked += act,
                act => View.buyBtnClicked -= act, OnBuyClicked);
            // Feature progress updates are watched so the popup can close itself once the state
            // disappears or the timer runs out.
            SetupEventHandler(act => _featureManager.ProgressUpdate += act,
                act => _featureManager.ProgressUpdate -= act, OnFeatureUpdated);
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.Sure, WheelOfWinsPopupEventValue.Displayed);
        }

        /// <summary>
        /// The click is logged before Operation.Complete(true), so it is recorded even if
        /// completion tears down the view.
        /// </summary>
        private async Task OnBuyClicked()
        {
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.Sure, WheelOfWinsPopupEventValue.Click);
            Operation.Complete(true);
        }

        protected override async Task OnInitializeAsync()
        {
            // With no payment option, the price formatter is never prepared and PriceTxt is left
            // untouched.
            if (_featureManager.State.PaymentOptionWrapper != null)
            {
                // The formatter is prepared with a one-element list holding just this option
                // before SetupLocalPriceSafe reads a price from it.
                await _priceFormatter
                    .Prepare(new System.Collections.Generic.List<PaymentOptionBase> {_featureManager.State.PaymentOptionWrapper.PaymentOption}).ConfigureAwait(false);
                View.PriceTxt.SetupLocalPriceSafe(_priceFormatter,
                    _featureManager.State.PaymentOptionWrapper.PaymentOption);
            }

            // max starts at 0, so an empty Wins list shows 0. A comparison with a null TotalWin is
            // false, so null entries are skipped. For example, wins 10, null and 25 give 25.
            double ? max = 0;
            foreach (var win in _featureManager.State.Wins)
            {
                if (max < win.TotalWin)
                    max = win.TotalWin;
            }

            View.WinTxt.Text = NumberFormatter.Format(max);
            SetupExtraPurchaseItem(_featureManager.State.Collectibles);
        }

        /// <summary>
        /// Only the first collectible is shown. A null or empty list switches the view to the coins
        /// win type and returns.
        /// </summary>
        private void SetupExtraPurchaseItem(System.Collections.Generic.List<WheelOfWinsCollectibleDTO> collectibles)
        {
            Node itemView;
            var collectible = collectibles?.FirstOrDefault();
            if (collectible == null)
            {
                View.winType_winType_coins();
                return;
            }
            // A missing Amount is treated as 0, both when building the item and for the amount
            // text.
            itemView = GetGeneralCollectibleView(collectible.CurrencyType, collectible.CurrencyParams,
                collectible.Amount.GetValueOrDefault(), _defaultSceneLoader);
            // If no item view can be loaded, neither win type is set here.
            if (itemView != null)
            {
                // Adding the child, switching to the booster win type and changing texts all run
                // inside one marshalled action.
                View.Game.Marshal(() =>
                {
                    View.BoosterHolder.AddChild(itemView);
                    View.winType_winType_booster_Sync(false);

                    View.Amount.Text = NumberFormatter.Format(collectible.Amount.GetValueOrDefault());
                    
                    // The amount is hidden when any feature lists this currency type in its
                    // DisabledAmountCollectibleType. Features with a null list are skipped.
                    var disablingFeature = _featureFactory.GetFeatures().FirstOrDefault(feature =>
                        feature.DisabledAmountCollectibleType != null &&
                        feature.DisabledAmountCollectibleType.Contains(collectible.CurrencyType));
                    if (disablingFeature != null)
                    {
                        View.Amount.Hidden = true;
                    }
                    
                });
            }
        }

        /// <summary>
        /// Loads the "universal_item" default scene for the currency type, initializes it, and only
        /// then lets the parameter helper fill in the currency parameters and amount. A null scene
        /// is returned as is, without initializing it.
        /// </summary>
        public Node GetGeneralCollectibleView(string currencyType, string currencyParams, double amount,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration)
        {
            var item = defaultSceneLoaderConfiguration.LoadDefaultScene("universal_item", currencyType);

            if (item != null)
            {
                item.Initialize();
                _parameterHelper.SetGeneralCollectibleItem(currencyType, item, currencyParams, amount);
            }

            return item;
        }

        /// <summary>
        /// Ends the popup with false when the manager has no state or the remaining time is zero or
        /// less.
        /// </summary>
        private async Task OnFeatureUpdated()
        {
            if (_featureManager.State == null || _featureManager.TimeToEnd.TotalSeconds <= 0)
            {
                Operation.Complete(false);
            }
        }

        /// <summary>
        /// The Closed event is logged before the base stop runs.
        /// </summary>
        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.Sure, WheelOfWinsPopupEventValue.Closed);
            base.OnStop();
        }

        /// <summary>
        /// Closing gives the same false result as the feature ending.
        /// </summary>
        private async Task OnCloseClicked()
        {
            Operation.Complete(false);
        }
    }
}
