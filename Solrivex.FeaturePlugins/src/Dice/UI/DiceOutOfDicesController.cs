/*
 * Runs the popup that offers the player a dice purchase once they are out of dice. Initialization
 * reports the display, wires the close, buy and feature-end handlers, fills the price and amount
 * labels from the matching payment option, then shows the popup and attaches a yeti animation.
 * Buying looks up the same option and runs the purchase under a spinner and payment scopes, then
 * completes the operation with true. Closing, or the feature ending, completes it with false, and
 * stopping reports the close and waits for the hide transition.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.Services;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;
using System.Linq;


namespace Solrivex.FeaturePlugins.Dice.UI
{
  public class DiceOutOfDicesController : OperationControllerBase<DiceOutOfDicesOperation, DicePopupsPOPopupViewBase>
  {
    private readonly IDiceClientEvents _featureClientEvents;
    private readonly IDiceManager _featureManager;
    private readonly IPriceFormatter _priceFormatter;
    private readonly IPaymentSituationsFacade _paymentSituationsFacade;
    private readonly IPaymentService _paymentService;
    private readonly IAnalyticsService _analyticsService;
    private readonly IFbLogger _fbLogger;
    private readonly IViewFactory _viewFactory;

    public DiceOutOfDicesController(
      DicePopupsPOPopupViewBase view,
      DiceOutOfDicesOperation operation,
      IDiceClientEvents featureClientEvents,
      IDiceManager featureManager,
      IPriceFormatter priceFormatter,
      IPaymentSituationsFacade paymentSituationsFacade,
      IPaymentService paymentService,
      IAnalyticsService analyticsService,
      IFbLogger fbLogger, 
      IViewFactory viewFactory)
      : base(view, operation)
    {
      _featureClientEvents = featureClientEvents;
      _featureManager = featureManager;
      _priceFormatter = priceFormatter;
      _paymentSituationsFacade = paymentSituationsFacade;
      _paymentService = paymentService;
      _analyticsService = analyticsService;
      _fbLogger = fbLogger;
      _viewFactory = viewFactory;
    }

    protected override async Task OnInitializeAsync()
    {
      // The displayed event is sent before anything else, so it is recorded even if the price
      // setup below throws.
      _featureClientEvents.PopupEvent(DicePopupName.PersonalOffer, DicePopupEventValue.Displayed);
      // Each handler is given both its subscribe and unsubscribe lambdas, which gives the base
      // class what it needs to detach it later.
      SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
      SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
      // If the feature ends while the popup is open, the operation finishes with false, the same
      // result as pressing close.
      SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
      // Price and amount labels are filled before the show transition starts, so the popup does
      // not come up with empty text.
      await SetupBuyBtn().ConfigureAwait(false);
      View.Modes_popup_show();
      
      var yetiView = _viewFactory.CreateView<DiceYetiyetiPOAnimationViewBase>();
      View.Marshal(() => View.YetiHolder.AddChild(yetiView));
      yetiView.Modes_yeti_show();
    }

    protected override async Task OnStopAsync()
    {
      // The closed event goes out before the base stop and the hide animation.
      _featureClientEvents.PopupEvent(DicePopupName.PersonalOffer, DicePopupEventValue.Closed);
      await base.OnStopAsync().ConfigureAwait(false);
      // OnStopAsync returns only after the popup has reached its hide state.
      await View.Modes.SendEventAndWait(View.PopupHideState).ConfigureAwait(false);
    }

    private void EndFeature() => Operation.Complete(false);

    public void CloseClicked() => Operation.Complete(false);

    private async Task BuyClicked()
    {
      // The buy event is logged before any checks, so it is sent even when no state or matching
      // option exists.
      _featureClientEvents.PopupEvent(DicePopupName.PersonalOffer, DicePopupEventValue.Buy);
      var state = _featureManager.State;
      if(state == null)
        return;
      // The spinner covers the option lookup and the purchase, and disposing it ends it on every
      // exit, including the early returns.
      using (Operation.Context.ViewContext.SpinningSection())
      {
        if (state.PaymentOptionsWrapper?.PaymentOptions == null || state.PaymentOptionsWrapper.PaymentOptions.Count == 0)
          return;

        // This is the same lookup as SetupBuyBtn: the first option of type "ice_dice_dice". The
        // option bought is therefore the one whose price was shown.
        var dicePaymentOption = state.PaymentOptionsWrapper.PaymentOptions.FirstOrDefault(p => p.Type == "ice_dice_dice");
        if(dicePaymentOption == null)
          return;

        await PurchaseGame(dicePaymentOption);
        Operation.Complete(true);
      }
    }

    /// <summary>
    /// A DiceSuccessHandler registration and a payment analytics object tagged "dice",
    /// "dice_purchase" and "DICE_" wrap the purchase. Both are disposed after the awaited purchase
    /// returns. The source comes from the manager's current state, and the option id is passed
    /// along.
    /// </summary>
    private async Task<PaymentStatus> PurchaseGame(PaymentOptionBase paymentOption)
    {
      using (_paymentSituationsFacade.WithSuccessHandler(typeof(DiceSuccessHandler)))
      using (new SimplePaymentOptionPaymentAnalytics("dice", "dice_purchase", "DICE_", paymentOption,  _paymentService, _analyticsService, _fbLogger))
        return await _paymentService.Purchase(paymentOption, _featureManager.State.PaymentOptionsWrapper.Source, paymentOption.Id).ConfigureAwait(false);
    }

    /// <summary>
    /// If the options list is missing or empty, or no option matches, the labels are left as they
    /// were.
    /// </summary>
    private async Task SetupBuyBtn()
    {
      var state = _featureManager.State;
      if (state.PaymentOptionsWrapper?.PaymentOptions == null || state.PaymentOptionsWrapper.PaymentOptions.Count == 0)
        return;
      
      var dicePaymentOption = state.PaymentOptionsWrapper.PaymentOptions.FirstOrDefault(p => p.Type == "ice_dice_dice");
      if(dicePaymentOption == null)
        return;

      var paymentOptions = new List<PaymentOptionBase> {dicePaymentOption};
      
      // The formatter is prepared with a one-element list holding the chosen option before its
      // price is written to PriceText.
      await _priceFormatter.Prepare(paymentOptions).ConfigureAwait(false);
      View.PriceText.SetupLocalPriceSafe(_priceFormatter, dicePaymentOption);
      // The amount label shows the option's EndValue in short form, rounded down.
      string cocktails = NumberFormatter.FormatCoinsShortRoundDown(dicePaymentOption.EndValue);
      View.Amount.Text = cocktails;
    }
  }
}
