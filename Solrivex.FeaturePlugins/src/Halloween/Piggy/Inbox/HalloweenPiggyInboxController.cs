/*
 * Inbox controller for the Halloween piggy-bank offer. A button click hides the intercom widget
 * and runs the purchase as a child operation. If payment completes with chips collected, it
 * refreshes the Halloween state while showing the break popup, then refreshes the inbox items.
 * Errors anywhere in this flow are logged and swallowed, and the intercom widget is shown
 * minimized again in every case.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Intercom;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;
using MetroLog;

namespace Solrivex.FeaturePlugins.Halloween.Piggy.Inbox
{
    public class HalloweenPiggyInboxController : BaseInBoxItemViewController<IHalloweenPiggyInboxView>
    {
        private readonly InboxPopupController _parentController;
        private readonly IHalloweenPiggyManager _piggyManager;
        private readonly IIntercom _intercom;
        
        public HalloweenPiggyInboxController(InboxPopupController parentController, IHalloweenPiggyInboxView view, IHalloweenPiggyManager piggyManager, IIntercom intercom) : base(view)
        {
            _parentController = parentController;
            _piggyManager = piggyManager;
            _intercom = intercom;
        }

        protected override void OnStart()
        {
            base.OnStart();

            SetupEventHandler(act => View.ButtonClicked += act,
                act => View.ButtonClicked -= act,
                BuyClicked, once: false);
        }

        private async Task BuyClicked()
        {
            OnShown();

            _intercom?.Hide();
            try
            {
                var purchaseTask = await _parentController.Operation.Context.StartChildOperation<HalloweenPiggyInboxPurchaseOperation>().ConfigureAwait(false);
                var result = await purchaseTask.ResultTask;
                // A null CollectedChips makes the count comparison false, so the break popup opens
                // only after a completed payment with at least one chip.
                if (result.Status == PaymentStatus.Completed && result.CollectedChips?.Count > 0)
                {
                    // Refresh is started before the break popup and awaited after it, so the state
                    // reload overlaps the popup. The popup arguments come from the piggy manager's
                    // purchased rewards and points, not from the purchase result.
                    var refreshTask = _piggyManager.HalloweenManager.Refresh();
                    var args = new HalloweenPiggyInboxBreakOperationArgs
                    {
                        CollectedChips = _piggyManager.PurchasedRewards,
                        LoyaltyPoints = _piggyManager.PurchasedLoyaltyPoints
                    };
                    await _parentController.Operation.Context.StartChildOperation<HalloweenPiggyInboxBreakOperation>(args).ConfigureAwait(false);
                    await refreshTask;
                    // Inbox items are rebuilt only after the refresh has finished, so they are
                    // built from the reloaded state.
                    await _parentController.RefreshInboxItems();
                }
            }
            catch (Exception e)
            {
                Log.Error("purchase error: ", e);
            }
            finally
            {
                _intercom?.ShowMinimized();
            }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<HalloweenPiggyInboxController>();
    }
}
