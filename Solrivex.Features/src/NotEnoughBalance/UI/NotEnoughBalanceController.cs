/*
 * Drives the not-enough-coins popup. It wires the view's four buttons and picks the view's layout
 * from the popup version. It then reports the screen and an Opened event. Each button reports an
 * OutOfCoinsEvent tagged with the same popup version and initiator, then completes the operation
 * with the matching NotEnoughBalanceResult. The version and initiator come from
 * ShowNotEnoughBalanceOperation through the setters before initialization.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.VideoAds;
using Solrivex.Features.VideoAds.ClientEvents;
using System;
using Solrivex.Features.NotEnoughBalance.Services;

namespace Solrivex.Features.NotEnoughBalance.UI
{
	public class NotEnoughBalanceController : OperationControllerBase<ShowNotEnoughBalanceOperation, NotEnoughBalanceView>
	{
		private readonly IPiggyBankManager _piggyBankManager;
		private readonly IAnalyticsService _analyticsService;
		private readonly IPriceFormatter _priceFormatter;
		
		/// <summary>
		/// Set by ShowNotEnoughBalanceOperation; it controls the layout chosen at initialization
		/// and which result the watch-video button returns.
		/// </summary>
		private PopupVersion _popupVersion;
		/// <summary>
		/// Either "defaultScene" or the package name of a remotely loaded scene, attached to every
		/// OutOfCoinsEvent sent from here.
		/// </summary>
		private string _eventInitiator;

        public NotEnoughBalanceController(NotEnoughBalanceView view, ShowNotEnoughBalanceOperation operation,
            IPiggyBankManager piggyBankManager,
            IAnalyticsService analyticsService,
            IPriceFormatter priceFormatter)
            : base(view, operation)
        {
            _piggyBankManager = piggyBankManager;
            _analyticsService = analyticsService;
            _priceFormatter = priceFormatter;
        }

        public void SetPopupVersion(PopupVersion popupVersion)
        {
            _popupVersion = popupVersion;
        }

        public void SetEventInitiator(string eventInitiator)
        {
            _eventInitiator = eventInitiator;
        }

        protected override async Task OnInitializeAsync()
        {
            SetupActionEventHandler(
              act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, Close_Clicked);
            SetupActionEventHandler(
              act => View.BtnBuyCoinsClicked += act, act => View.BtnBuyCoinsClicked -= act, Buy_Clicked);
            SetupActionEventHandler(
                act => View.PiggyBankBtnClicked += act, act => View.PiggyBankBtnClicked -= act, OnPiggyBankClicked, false);
            SetupActionEventHandler(
              act => View.WatchVideoBtnClicked += act, act => View.WatchVideoBtnClicked -= act, OnVideoAdsClicked);

            // A version not listed here leaves the view in whatever mode its scene starts in, and
            // only the analytics calls below run.
            switch (_popupVersion)
            {
                case PopupVersion.BuyCoins:
                    View.SetupBuyCoinsMode();
                    break;
                case PopupVersion.VideoAds:
                // AdsInApp falls through to the video-ads layout; the two versions differ only in
                // the result sent by OnVideoAdsClicked.
                case PopupVersion.AdsInApp:
                    View.SetupVideoAdsMode();
                    break;
                case PopupVersion.PiggyBank:
                    var option = _piggyBankManager.PiggyBank.PaymentOption;
                    // Awaited before the view is set up, so the piggy bank product is in the
                    // formatter's cache when the view formats the price from the same option.
                    await _priceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
                    View.SetupPiggyBankMode(_piggyBankManager.GetCoinsSafe(), option);
                    break;
            }

            // Runs after the mode is set, so for PiggyBank the Opened event is sent only once
            // caching has finished.
            _analyticsService.TrackScreen("Not enough coins");
            _analyticsService.TrackEvent(new OutOfCoinsEvent(OutOfCoinsEventValue.Opened, _popupVersion, _eventInitiator));
        }

        private void OnPiggyBankClicked()
        {
            _analyticsService.TrackEvent(new OutOfCoinsEvent(OutOfCoinsEventValue.PiggyBank, _popupVersion, _eventInitiator));
            Operation.Complete(NotEnoughBalanceResult.PiggyBank);
        }

        private void Buy_Clicked()
        {
            _analyticsService.TrackEvent(new OutOfCoinsEvent(OutOfCoinsEventValue.BuyCoins, _popupVersion, _eventInitiator));
            Operation.Complete(NotEnoughBalanceResult.BuyCoins);
        }

        private void Close_Clicked()
        {
            _analyticsService.TrackEvent(new OutOfCoinsEvent(OutOfCoinsEventValue.Closed, _popupVersion, _eventInitiator));
            Operation.Complete(NotEnoughBalanceResult.Cancel);
        }

        private void OnVideoAdsClicked()
        {
            // Ignores presses after the popup has already been completed, for example by the back
            // key or another button.
            if (Operation.IsCompleted)
                return;

            // The spinning section is disposed at the end of the using block, after completion and
            // tracking, or when the exception below is thrown.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                NotEnoughBalanceResult result;
                // Only the two video versions have a result; in any other version, for example
                // BuyCoins, this button throws NotImplementedException.
                switch (_popupVersion)
                {
                    case PopupVersion.VideoAds:
                        result = NotEnoughBalanceResult.VideoAdds;
                        break;
                    case PopupVersion.AdsInApp:
                        result = NotEnoughBalanceResult.AdsInApp;
                        break;
                    default:
                        throw new NotImplementedException();
                }

                // Completes before the click event is sent, so a failure in tracking comes after
                // the result has been delivered.
                Operation.Complete(result);

                _analyticsService.TrackEvent(
                  new ViewAdsClickedEvent(AdsTrigger.NotEnoughCoins, AddsClickedEventValue.Success));
            }
        }
    }
}
