/*
 * Controls the piggy bank inbox item. A button click runs the purchase as a child of the inbox
 * popup's operation. When the payment completes with collected chips, it starts a feature refresh
 * and runs the break operation with the purchased rewards and loyalty points. It then awaits the
 * refresh and rebuilds the inbox items. The intercom is hidden for the whole flow and shown
 * minimized in the lobby from the finally block, even after errors.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Intercom;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;
using MetroLog;
using PaymentStatus = Solrivex.Common.PaymentStatus;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox
{
    public class XmasMagicPiggyInboxController : BaseInBoxItemViewController<IXmasMagicPiggyInboxView>
    {
        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger(typeof(XmasMagicPiggyInboxController));
        private readonly InboxPopupController _parentController;
        private readonly IXmasMagicPiggyManager _piggyManager;
        private readonly IIntercom _intercom;

        public XmasMagicPiggyInboxController(InboxPopupController parentController, IXmasMagicPiggyInboxView view,
            IXmasMagicPiggyManager piggyManager, IIntercom intercom)
            : base(view)
        {
            _parentController = parentController;
            _piggyManager = piggyManager;
            _intercom = intercom;
        }

        protected override void OnStart()
        {
            base.OnStart();
            SetupEventHandler(act => View.ButtonClicked += act, act => View.ButtonClicked -= act, BuyClicked);
        }

        private async Task BuyClicked()
        {
            OnShown();

            _intercom?.Hide();

            try
            {
                // The first await yields the started child operation; its ResultTask is awaited
                // separately to get the purchase result.
                var purchaseOperationTask = await _parentController.Operation.Context
                    .StartChildOperation<XmasMagicPiggyInboxPurchaseOperation>()
                    .ConfigureAwait(false);
                var purchaseResult = await purchaseOperationTask.ResultTask;

                // CollectedChips?.Count > 0 is false for a null list, so a completed payment
                // without chips skips both the break operation and the refresh.
                if (purchaseResult.Status == PaymentStatus.Completed &&
                    purchaseResult.CollectedChips?.Count > 0)
                {
                    // The refresh is started here but awaited only after the break operation, so
                    // the two run at the same time.
                    var refreshingFeatureDataTask = _piggyManager.XmasMagicManager.Refresh();

                    var breakingArgs = new XmasMagicPiggyInboxBreakOperationArgs
                    {
                        CollectedChips = _piggyManager.PurchasedRewards,
                        LoyaltyPoints = _piggyManager.PurchasedLoyaltyPoints
                    };

                    await _parentController.Operation.Context.StartChildOperation<XmasMagicPiggyInboxBreakOperation>(breakingArgs)
                        .ConfigureAwait(false);

                    await refreshingFeatureDataTask;
                    await _parentController.RefreshInboxItems();
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown to the click handler.
                Log.Error("purchase error: ", e);
            }
            finally
            {
                _intercom?.ShowMinimized(IntercomPlace.Lobby);
            }
        }
    }
}
