/*
 * Runs the offer popup shown when the cocktail balance runs out. It completes with true after a
 * purchase and with false on close or when the feature ends. Initialization reports the popup,
 * wires the close, buy and feature-end handlers, and fills the price and prize texts from the
 * manager's current payment option before playing the show mode. A purchase runs under a spinner,
 * a success-handler scope and a purchase analytics scope around the payment service call. Stopping
 * reports the close before the base stop and the hide animation.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.ScratchCards.Dto;
using Facebook.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  public class ScratchCardsOutOfCocktailsController : OperationControllerBase<ScratchCardsOutOfCocktailsOperation, ScratchCardsOutOfCocktailsView>
  {
    readonly IScratchCardsClientEvents _featureClientEvents;
    readonly IScratchCardsManager _featureManager;
    readonly IPriceFormatter _priceFormatter;
    readonly IPaymentSituationsFacade _paymentSituationsFacade;
    readonly IPaymentService _paymentService;
    readonly IAnalyticsService _analyticsService;
    readonly IFbLogger _fbLogger;
    public ScratchCardsOutOfCocktailsController(ScratchCardsOutOfCocktailsView view, ScratchCardsOutOfCocktailsOperation operation, 
      IScratchCardsClientEvents featureClientEvents, IScratchCardsManager featureManager, IPriceFormatter priceFormatter,
      IPaymentSituationsFacade paymentSituationsFacade, IPaymentService paymentService,
      IAnalyticsService analyticsService, IFbLogger fbLogger)
      : base(view, operation)
    {
      _featureClientEvents = featureClientEvents;
      _featureManager = featureManager;
      _priceFormatter = priceFormatter;
      _paymentSituationsFacade = paymentSituationsFacade;
      _paymentService = paymentService;
      _analyticsService = analyticsService;
      _fbLogger = fbLogger;
    }
    void EndFeature()
    {
      Operation.Complete(false);
    }

    public async Task CloseClicked()
    {
      Operation.Complete(false);
    }

    async Task BuyClicked()
    {
      _featureClientEvents.PopupEvent(ScratchCardsPopupName.PersonalOffer, ScratchCardsPopupEventValue.Buy);

      var state = _featureManager.State;

      // With no feature state or payment option there is nothing to buy, and the popup stays open.
      if (state?.PaymentOptionWrapper == null)return;

      // The spinner stays up across both the purchase and the completion. The operation completes
      // with true once the purchase call returns, and the returned status is not read here.
      using (Operation.Context.ViewContext.SpinningSection())
      {
        await PurchaseGame(state.PaymentOptionWrapper.PaymentOption);
        Operation.Complete(true);
      }
    }
    async Task<PaymentStatus> PurchaseGame(PaymentOptionBase paymentOption)
    {
      // Both scopes are active only while this purchase call runs, and they are disposed in
      // reverse order when it returns.
      using (_paymentSituationsFacade.WithSuccessHandler(typeof(ScratchCardsSuccessHandler)))
      {
        using (new SimplePaymentOptionPaymentAnalytics("scratch_cards", "scratch_cards_purchase", "SCRATCH_CARDS_", paymentOption, _paymentService, _analyticsService, _fbLogger))
        {
          // The source is read again from the manager's state at this point rather than passed in
          // with the option.
          var paymentStatus = await _paymentService.Purchase(paymentOption,
            _featureManager.State.PaymentOptionWrapper.Source, paymentOption.Id).ConfigureAwait(false);

          return paymentStatus;
        }
      }
    }

    protected override async Task OnInitializeAsync()
    {
      _featureClientEvents.PopupEvent(ScratchCardsPopupName.PersonalOffer, ScratchCardsPopupEventValue.Displayed);
      SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
      SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
      SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
      // The price and prize labels are filled before the show mode plays.
      await SetupBuyBtn().ConfigureAwait(false);
      View.Modes_show();
    }

    protected override async Task OnStopAsync()
    {
      _featureClientEvents.PopupEvent(ScratchCardsPopupName.PersonalOffer, ScratchCardsPopupEventValue.Closed);

      await base.OnStopAsync().ConfigureAwait(false);
      await View.Modes.SendEventAndWait("hide", true).ConfigureAwait(false);
    }

    async Task SetupBuyBtn()
    {
      var state = _featureManager.State;
      // Without a payment option, both labels keep whatever the view provides.
      if (state?.PaymentOptionWrapper == null)return;

      var paymentOption = state.PaymentOptionWrapper.PaymentOption;
      // The formatter is prepared for this single option before its local price is written to the
      // label.
      await _priceFormatter.Prepare(new List<PaymentOptionBase> { paymentOption }, false).ConfigureAwait(false);
      View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, paymentOption);

      // The prize label shows the option's end value in short coin form, rounded down.
      var cocktails = NumberFormatter.FormatCoinsShortRoundDown(paymentOption.EndValue);
      View.PrizeTxt.Text = cocktails;
    }
  }
}
