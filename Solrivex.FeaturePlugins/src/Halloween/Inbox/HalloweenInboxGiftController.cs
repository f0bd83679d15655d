/*
 * Drives the Halloween daily gift item in the inbox. On start it reports the Displayed event and
 * subscribes CollectClicked to the view's button. A click reports Collected, asks the Halloween
 * manager to collect the daily chips and then removes the item from the parent inbox popup.
 */
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;

namespace Solrivex.FeaturePlugins.Halloween.Inbox
{
    public class HalloweenInboxGiftController : BaseInBoxItemViewController<IHalloweenInboxView>
    {
        private readonly InboxPopupController _parentController;
        private readonly IHalloweenManager _halloweenManager;
        private readonly IHalloweenClientEvents _halloweenClientEvents;
        public HalloweenInboxGiftController(InboxPopupController parentController, IHalloweenInboxView view, 
            IHalloweenManager halloweenManager,
            IHalloweenClientEvents halloweenClientEvents) : base(view)
        {
            _parentController = parentController;
            _halloweenManager = halloweenManager;
            _halloweenClientEvents = halloweenClientEvents;
        }

        protected override void OnStart()
        {
            base.OnStart();

            _halloweenClientEvents.MysteryChip(MysteryChipEventValue.Displayed);

            SetupEventHandler(
                act => View.ButtonClicked += act,
                act => View.ButtonClicked -= act,
                CollectClicked, once: false);
        }

        private async Task CollectClicked()
        {
            // This is set before any await. The click handler is subscribed with once: false and
            // is never detached after a click, so the button's events stay blocked for the rest of
            // the collect flow.
            View.OkBtn.BlockEvents = true;
            _halloweenClientEvents.MysteryChip(MysteryChipEventValue.Collected);

            var chipType = await _halloweenManager.CollectDailyChips().ConfigureAwait(false);

            // Removal happens only after collection completes; if CollectDailyChips throws, the
            // item stays in the inbox.
            await _parentController.RemoveItem(View, this, emptyOperationComplete: false).ConfigureAwait(false);
        }
    }
}
