/*
 * Handles the piggy bank inbox item's buy button. On a click it hides _intercom and runs the
 * purchase as a child of the inbox popup's operation. If the payment completed with at least one
 * collected chip, it starts a race refresh, shows the break popup with the manager's purchased
 * rewards and loyalty points, waits for the refresh and reloads the inbox items. Errors are
 * logged, and _intercom is shown minimized again in every case.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Intercom;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox
{
    internal class FantasticRacePiggyInboxController : BaseInBoxItemViewController<IFantasticRacePiggyInboxView>
    {
        private readonly InboxPopupController _parentController;
        private readonly IFantasticRaceManager _fantasticRaceManager;
        private readonly IFantasticRacePiggyManager _piggyManager;
        private readonly IFantasticRaceClientEvents _fantasticRaceClientEvents;
        private readonly IIntercom _intercom;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRacePiggyInboxController>();

        public FantasticRacePiggyInboxController(InboxPopupController parentController,
            IFantasticRacePiggyInboxView view, IFantasticRacePiggyManager piggyManager,
            IFantasticRaceClientEvents fantasticRaceClientEvents,
            IIntercom intercom, IFantasticRaceManager fantasticRaceManager)
            : base(view)
        {
            _parentController = parentController;
            _piggyManager = piggyManager;
            _fantasticRaceClientEvents = fantasticRaceClientEvents;
            _intercom = intercom;
            _fantasticRaceManager = fantasticRaceManager;
        }

        protected override void OnStart()
        {
            base.OnStart();

            SetupEventHandler(
                    act => View.ButtonClicked += act,
                    act => View.ButtonClicked -= act,
                    BuyClicked);
        }

        private async Task BuyClicked()
        {
            OnShown();
            // The null-conditional calls let both the hide here and the show in finally work
            // without an intercom instance.
            _intercom?.Hide();
            try
            {
                // Awaiting StartChildOperation yields the started operation; its ResultTask is
                // awaited separately to get the purchase result.
                var purchaseTask = await _parentController.Operation.Context
                    .StartChildOperation<FantasticRacePiggyInboxPurchaseOperation>().ConfigureAwait(false);
                var result = await purchaseTask.ResultTask;
                // A null CollectedChips list makes the comparison false, so a completed payment
                // without chips skips the break popup and the inbox reload.
                if (result.Status == PaymentStatus.Completed &&
                    result.CollectedChips?.Count > 0)
                {
                    // The refresh starts before the break operation starts and is awaited only
                    // afterwards, so both run at the same time.
                    var refreshTask = _fantasticRaceManager.Refresh();
                    // The args are filled from the piggy manager rather than from
                    // result.CollectedChips; the loyalty points are available only from the
                    // manager.
                    var args = new FantasticRacePiggyBreakOperationArgs
                    {
                        CollectedChips = _piggyManager.PurchasedRewards,
                        LoyaltyPoints = _piggyManager.PurchasedLoyaltyPoints
                    };
                    await _parentController.Operation.Context
                        .StartChildOperation<FantasticRacePiggyInboxBreakOperation>(args).ConfigureAwait(false);
                    await refreshTask;
                    // The inbox items are reloaded only after the race refresh has finished.
                    await _parentController.RefreshInboxItems();
                }
            }
            catch (System.Exception e)
            {
                Log.Error("purchase error: ", e);
            }
            finally
            {
                _intercom?.ShowMinimized(IntercomPlace.Inbox);
            }
        }
    }
}
