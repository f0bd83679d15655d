/*
 * Drives the inbox entry for the daily chip gift. On start it reports that the gift was displayed
 * and listens for the view's button. A tap reports the collection, asks the manager to collect the
 * daily chips and, once that finishes, has the parent inbox popup remove this item.
 */
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.Features.PersonalOffers.UI;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasInboxGiftController : BaseInBoxItemViewController<ICashInVegasInboxView>
    {
        private readonly InboxPopupController _parentController;
        private readonly ICashInVegasManager _cashInVegasManager;
        private readonly ICashInVegasClientEvents _cashInVegasClientEvents;

        public CashInVegasInboxGiftController(InboxPopupController parentController, ICashInVegasInboxView view, ICashInVegasManager cashInVegasManager, ICashInVegasClientEvents cashInVegasClientEvents) : base(view)
        {
            _parentController = parentController;
            _cashInVegasManager = cashInVegasManager;
            _cashInVegasClientEvents = cashInVegasClientEvents;
        }

        protected override void OnStart()
        {
            base.OnStart();
            _cashInVegasClientEvents.MysteryChip(CashInVegasMysteryChipEventValue.Displayed);
            // SetupEventHandler gets both the add and the remove lambda, so the base holds what it
            // needs to detach CollectClicked again.
            SetupEventHandler(a => View.ButtonClicked += a, a => View.ButtonClicked -= a, CollectClicked);
        }

        private async Task CollectClicked()
        {
            OnShown();
            // Turned off before the awaits, so the button cannot start a second collect while this
            // one is pending.
            View.OkBtn.IsTouchable = false;
            _cashInVegasClientEvents.MysteryChip(CashInVegasMysteryChipEventValue.Collected);
            string chipType = await _cashInVegasManager.CollectDailyChips().ConfigureAwait(false);
            // Runs only after CollectDailyChips completes; if that call throws, the item stays in
            // the inbox.
            await _parentController.RemoveItem(View, this).ConfigureAwait(false);
        }
    }
}
