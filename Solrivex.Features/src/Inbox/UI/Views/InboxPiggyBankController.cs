/*
 * Base controller for piggy bank items in the inbox popup. FillData downloads the collectible
 * resources, initializes the view, writes the coin amount and collectibles, then prepares price
 * formatting and fills price and points labels. A buy click starts a purchase as a child of the
 * popup's operation, hiding the intercom for its duration. A completed purchase either removes the
 * item or refreshes the inbox, depending on the display mode. Subclasses change the coin amount
 * through GetCoinsAmount and extend FillData.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Intercom;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Pulse.Scene;
using Solrivex.Features.Inapps.UI;
using Math = System.Math;

namespace Solrivex.Features.Inbox.UI.Views
{
    public class InboxPiggyBankController : BaseInBoxItemViewController<IInboxPiggyBankView>
    {
        private readonly InboxPopupController _parentController;
        protected readonly IPiggyBankManager _piggyBankManager;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IIntercom _intercom;
        private readonly PiggyBankCollectibleHelper _collectibleHelper;

        public InboxPiggyBankController(InboxPopupController parentController,
            IInboxPiggyBankView view,
            IPiggyBankManager piggyBankManager,
            IPriceFormatter priceFormatter,
            IIntercom intercom,
            ILifetimeScope lifetimeScope) : base(view)
        {
            _parentController = parentController;
            _piggyBankManager = piggyBankManager;
            _priceFormatter = priceFormatter;
            _intercom = intercom;
            // The helper is resolved with this controller's view as its first constructor
            // argument.
            _collectibleHelper = lifetimeScope.Resolve<PiggyBankCollectibleHelper>(new PositionalParameter(0, View));
        }

        protected override void OnStart()
        {
            // The handler is attached and detached through these lambdas so the base controller
            // can manage the subscription.
            SetupEventHandler(
                act => View.ButtonClicked += act,
                act => View.ButtonClicked -= act,
                BuyClicked);
        }

        public virtual async Task FillData()
        {
            // Resources are downloaded before the view is initialized and filled.
            await _collectibleHelper.DownloadRequiredResources(_piggyBankManager.PiggyBank);
            View.Initialize();
            Setup(_piggyBankManager.PiggyBank);
            SetupInner(_piggyBankManager.PiggyBank);
            // ConfigureAwait(false) lets the rest, including subclasses' additions after
            // base.FillData, resume off the original context.
            await SetupPaymentInfo(_piggyBankManager.PiggyBank.PaymentOption).ConfigureAwait(false);
        }

        private async Task BuyClicked()
        {
            // Hidden during the purchase; the finally block restores it minimized even if the
            // operation throws.
            _intercom?.Hide();
            try
            {
                var result = await _parentController.Operation.Context
                    .StartChildOperation<PiggyBankPurchaseByInboxOperation>().ConfigureAwait(false);
                // A missing display mode counts as "default"; only "show_always" keeps the item
                // and refreshes the list instead of removing it.
                var displayMode = _piggyBankManager.PiggyBankDisplayMode?.DisplayMode ?? "default";
                if (result.Purchased)
                {
                    if (displayMode != "show_always")
                    {
                        await _parentController.RemoveItem(View, this, false).ConfigureAwait(false);
                    }
                    else
                    {
                        await _parentController.RefreshInboxItems();
                    }
                }
            }
            finally
            {
                _intercom?.ShowMinimized();
            }
        }

        public virtual void Setup(PiggyBankInfoDTO piggyBank)
        {
            // Rounded to whole coins before formatting, e.g. 1234.6 becomes 1235.
            View.CoinsTxt.Text = Math.Round(GetCoinsAmount(piggyBank)).FormatCoinsShortTwoDigits();
        }

        protected virtual double GetCoinsAmount(PiggyBankInfoDTO piggyBank)
        {
            return piggyBank.PaymentOption.EndValue;
        }

        protected virtual void SetupInner(PiggyBankInfoDTO piggyBank)
        {
            _collectibleHelper.SetupCollectiblesInbox(piggyBank);
        }

        public async Task SetupPaymentInfo(PaymentOptionDTO paymentOption)
        {
            await _priceFormatter.Prepare(new List<PaymentOptionBase>() { paymentOption }, false)
                .ConfigureAwait(false);

            // Every text node with id "priceTxt" under the scene root gets the localized price, so
            // duplicate price labels are all filled.
            View.SceneRoot.Traverse<TextRendererNode>(t =>
            {
                if (t.Id == "priceTxt")
                {
                    t.SetupLocalPriceSafe(_priceFormatter, paymentOption);
                }
            });

            // The points label is optional; null contribution points show as 0.
            if (View.PtsTxt != null)
            {
                View.PtsTxt.Text = NumberFormatter.Format(paymentOption.ContributionPoints ?? 0, 2);
            }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("InboxPiggyBankController");
    }
}
