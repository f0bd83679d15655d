/*
 * Controls the piggy entry in the inbox. On start it binds the view's ButtonClicked to BuyClicked.
 * A click hides the intercom and runs the purchase as a child operation of the parent inbox
 * popup's operation. If payment completes with chips, it shows the break popup, waits for a
 * headline refresh and reloads the inbox items. Errors are logged, and the intercom is always
 * shown minimized again.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Intercom;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Features;
using MetroLog;
using Pulse.Components;
using Solrivex.Common.Services;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.FeaturePlugins.HeadlinePiggy.ClientEvents;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.PersonalOffers;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Inbox
{
    public class HeadlinePiggyInboxController<TController, TInboxView, TMainView, TManager> : BaseInBoxItemViewController<TInboxView>
        where TController : IHeadlinePiggyManager<TManager>
        where TInboxView : class, IInBoxItemView
        where TMainView : Node
        where TManager : IHeadlineManagerWithPiggy
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(HeadlinePiggyInboxController<TController, TInboxView, TMainView, TManager>));
        private readonly InboxPopupController _parentController;
        private readonly IHeadlinePiggyManager<TManager> _piggyManager;
        private readonly IHeadlinePiggyClientEvents _headlinePiggyClientEvents;
        private readonly IIntercom _intercom;

        public HeadlinePiggyInboxController(InboxPopupController parentController,
            TInboxView view,
            IHeadlinePiggyManager<TManager> piggyManager,
            IHeadlinePiggyClientEvents headlinePiggyClientEvents,
            IIntercom intercom) : base(view)
        {
            _parentController = parentController;
            _piggyManager = piggyManager;
            _headlinePiggyClientEvents = headlinePiggyClientEvents;
            _intercom = intercom;
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Passes both the subscribe and unsubscribe lambdas, so the handler can be attached
            // and detached from ButtonClicked.
            SetupEventHandler(
                (act) => View.ButtonClicked += act,
                (act) => View.ButtonClicked -= act,
                BuyClicked);
        }

        private async Task BuyClicked()
        {
            OnShown();
            // The null-conditional calls skip hiding and showing when no intercom is injected.
            _intercom?.Hide();
            try
            {
                // Two awaits: the first yields the started child operation, the second its
                // ResultTask with the payment status and chips.
                var piggyPurchase = await _parentController.Operation.Context.StartChildOperation<HeadlinePiggyInboxPurchaseOperation<TManager>>()
                                                .ConfigureAwait(false);
                var result = await piggyPurchase.ResultTask;

                // `?.Count > 0` is false for a null list too. So a Completed payment with a null
                // or empty chip list shows no break popup and does not reload the inbox.
                if (result.Status == Common.PaymentStatus.Completed && result.CollectedChips?.Count > 0)
                {
                    // The refresh starts before the break popup and is awaited after it, so the
                    // two overlap.
                    var refreshTask = _piggyManager.RefreshHeadline();
                    var args = new HeadlinePiggyInboxBreakOperationArgs()
                    {
                        CollectedChips = _piggyManager.PurchasedRewards,
                        LoyaltyPoints = _piggyManager.PurchasedLoyaltyPoints
                    };

                    await _parentController.Operation.Context.StartChildOperation<HeadlinePiggyInboxBreakOperation<TController, TMainView, TManager>>(args).ConfigureAwait(false);

                    await refreshTask;
                    await _parentController.RefreshInboxItems();
                }
            }
            catch (Exception e)
            {
                Log.Error("purchase error: ", e);
            }
            finally
            {
                // Runs on success, failure and the skipped branch alike.
                _intercom?.ShowMinimized();
            }
        }
    }

}
