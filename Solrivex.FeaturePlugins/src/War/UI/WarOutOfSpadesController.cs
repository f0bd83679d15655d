/*
 * Drives the popup shown when the player runs out of spades in War, selling the payment option
 * held in the War manager's current state. Construction reports the popup as displayed, and OnStop
 * reports it closed. It also wires the close and buy buttons and the manager's EndFeature event.
 * Initialization prepares prices and fills either the spades-only layout or the layout with extra
 * items. Closing or the feature ending completes the operation with false, while buying runs the
 * purchase under a spinner and then completes it with true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.War.BaseViews;
using Solrivex.FeaturePlugins.War.ClientEvents;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Network;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    /// <summary>
    /// Holds all collaborators as readonly fields set once in the constructor; view state is only
    /// changed through the View property of the base controller.
    /// </summary>
    public class WarOutOfSpadesController : OperationControllerBase<WarOutOfSpadesOperation, WarOutOfSpadesView>
    {

        private readonly IWarClientEvents _featureClientEvents;
        private readonly IWarManager _featureManager;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFeatureFactory _featureFactory;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;

        public WarOutOfSpadesController(
            WarOutOfSpadesView view, WarOutOfSpadesOperation operation, IWarClientEvents featureClientEvents, IWarManager featureManager,
            IPriceFormatter priceFormatter, IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper, IFeatureFactory featureFactory, IPaymentSituationsFacade paymentSituationsFacade,
            IPaymentService paymentService, IAnalyticsService analyticsService, IFbLogger fbLogger) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _priceFormatter = priceFormatter;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _featureFactory = featureFactory;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _analyticsService = analyticsService;
            _fbLogger = fbLogger;

            _featureClientEvents.PopupEvent(WarPopupName.OutOfSpades, WarPopupEventValue.Displayed);

            // Each handler is registered with a matching add and remove lambda, so the base class
            // receives both halves of the subscription for the button events.
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, BuyClicked);

            // If the feature ends while the popup is open, the popup closes without a purchase.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
        }

        private void EndFeature()
        {
            Operation.Complete(false);
        }

        /// <summary>
        /// Declared as a Task-returning method only to match the button handler signature;
        /// completing with false tells the caller nothing was bought.
        /// </summary>
        private async Task CloseClicked()
        {
            Operation.Complete(false);
        }

        private async Task BuyClicked()
        {
            _featureClientEvents.PopupEvent(WarPopupName.PersonalOffer, WarPopupEventValue.Buy);

            // With no state there is no payment option, so the click does nothing and the
            // operation stays open.
            var state = _featureManager.State;
            if (state == null)
                return;

            // The spinner covers both the purchase and the completion, so it is released only
            // after Operation.Complete(true) has run.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await PurchaseGame(state.PaymentOptionWrapper.PaymentOption);
                Operation.Complete(true);
            }
        }

        /// <summary>
        /// Both using scopes end only after the purchase task finishes. This means the War success
        /// handler and the analytics tracker are active for the whole payment flow. The purchase
        /// source comes from the state wrapper, and the option's own Id is passed as the third
        /// argument.
        /// </summary>
        private async Task<PaymentStatus> PurchaseGame(PaymentOptionBase paymentOption)
        {
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(WarPurchaseSuccessHandler)))
            using (new SimplePaymentOptionPaymentAnalytics("war", "war_purchase", "WAR_", paymentOption, _paymentService,
                _analyticsService, _fbLogger))
            {
                // ConfigureAwait(false) affects only the continuation inside this method; the
                // await in BuyClicked still resumes on its own captured context.
                return await _paymentService.Purchase(paymentOption, _featureManager.State.PaymentOptionWrapper.Source, paymentOption.Id).ConfigureAwait(false);
            }
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(WarPopupName.OutOfSpades, WarPopupEventValue.Closed);
            base.OnStop();
        }

        protected override async Task OnInitializeAsync()
        {
            await SetupBuyBtn();
        }

        private async Task SetupBuyBtn()
        {
            var state = _featureManager.State;

            if (state?.PaymentOptionWrapper == null)
                return;

            var option = state.PaymentOptionWrapper.PaymentOption;
            // The formatter must be prepared with this option before SetupLocalPriceSafe is called
            // on either price text below.
            await _priceFormatter.Prepare(new List<PaymentOptionBase> { option });
            // The end value is rounded down in short form, and the same string is used by both
            // layouts.
            var spadesString = NumberFormatter.FormatCoinsShortRoundDown(option.EndValue);
            View.LoyaltyTxt.Text = NumberFormatter.Format(option.ContributionPoints, 2);
            // Sets the no-booster prize layout as the default; the branches below replace it only
            // when there are exactly two or three extra items.
            View.prizeController_prizeController_no_booster_Sync();
            // Any extra purchase items switch to the full layout; a null or empty list falls
            // through to the spades-only layout.
            if (option.ExtraPurchaseItems != null && option.ExtraPurchaseItems.Any())
            {
                View.Modes_show();
                View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, option);
                View.SpadesTxt.Text = spadesString;

                // These two parallel lists act as a queue of booster slots. Each non-coin item
                // consumes the first remaining text and holder, so at most two such items can be
                // placed.
                var amountTxts = new List<BitmapTextNode> { View.BoosterAmount, View.BoosterAmount_1 };
                var holders = new List<Node> { View.BoosterHolder, View.BoosterHolder_1 };

                // Example: with items coins, A and B, the count is 3, so the two-booster layout is
                // used. Coins go to CoinsTxt, and A and B fill the first and second holders.
                if (state.PaymentOptionWrapper.PaymentOption.ExtraPurchaseItems.Count == 2)
                {
                    View.prizeController_prizeController_booster_Sync();
                }
                else
                {
                    if (state.PaymentOptionWrapper.PaymentOption.ExtraPurchaseItems.Count == 3)
                    {
                        View.prizeController_prizeController_two_booster_Sync();
                    }
                }

                foreach (var extraItem in state.PaymentOptionWrapper.PaymentOption.ExtraPurchaseItems)
                {
                    SetupExtraPurchaseItem(extraItem, amountTxts, holders);
                }
            }
            else
            {
                View.Modes_spades();
                View.PriceSpadesOnlyTxt.SetupLocalPriceSafe(_priceFormatter, option);
                View.SpadesOnlyTxt.Text = spadesString;
            }
        }

        /// <summary>
        /// Coin items only write CoinsTxt and take no booster slot. Other types load a universal
        /// item scene, configure it, and place it in the next free slot on the game context.
        /// </summary>
        private void SetupExtraPurchaseItem(ExtraPurchaseItemDTO extraItem, List<BitmapTextNode> amountTxts, List<Node> holders)
        {
            if (extraItem != null)
            {
                if (extraItem.Type == "coins")
                {
                    // The amount is read from the first parameter and converted to a double before
                    // formatting.
                    DoubleConverter.TryConvert(extraItem.Parameters[0].Value, out double c);
                    View.CoinsTxt.Text = NumberFormatter.FormatCoinsShortRoundDown(c);
                }
                else
                {
                    // If no scene is found for the item type, the item is skipped and its slot
                    // stays unused.
                    var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", extraItem.Type);
                    if (itemView != null)
                    {
                        itemView.Initialize();
                        _parameterHelper.SetupExtraPurchaseItem(extraItem.Type, itemView, extraItem, true);
                        // The slot is taken inside the marshalled delegate, so slots are assigned
                        // in the order the delegates run on the game context.
                        ContextMarshaller.Marshal(View.Game, delegate
                        {
                            var amountTxtRef = amountTxts.FirstOrDefault();
                            amountTxts.RemoveAt(0);

                            var holderRef = holders.FirstOrDefault();
                            holders.RemoveAt(0);

                            amountTxtRef.Text = _parameterHelper.GetCountText(extraItem);
                            holderRef.RemoveAllChildren();
                            holderRef.AddChild(itemView);
                            // If any feature lists this item type in
                            // DisabledAmountCollectibleType, the item is still shown but its count
                            // text is hidden.
                            var correspondingFeature = _featureFactory.GetFeatures().FirstOrDefault(feature =>
                                feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(extraItem.Type));
                            if (correspondingFeature != null)
                            {
                                amountTxtRef.Hidden = true;
                            }
                        });
                    }
                }
            }
        }
    }
}
