/*
 * Controls one daily gift item in the inbox popup. When the view's button fires, it blocks the OK
 * button and asks the Galactic manager to collect the daily chips. Once that completes, it asks
 * the parent inbox popup to remove this item. The removal waits for the collect, so if the collect
 * throws, the item stays in the list.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.FeaturePlugins.Galactic.Services;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticInboxGiftController : BaseInBoxItemViewController<IGalacticInboxView>
    {
        private readonly InboxPopupController _parentController;
        private readonly IGalacticManager _featureManager;

        public GalacticInboxGiftController(InboxPopupController parentController, IGalacticInboxView view, IGalacticManager featureManager)
            : base(view)
        {
            _parentController = parentController;
            _featureManager = featureManager;
        }
        
        protected override void OnStart()
        {
            base.OnStart();
            // SetupEventHandler gets both the add and the remove delegates, so it can attach
            // CollectClicked now and detach it later.
            SetupEventHandler(act => View.ButtonClicked += act,
                act => View.ButtonClicked -= act, CollectClicked);
        }

        private async Task CollectClicked()
        {
            // Blocks the OK button before the awaits below, while the collect is still running.
            View.OkBtn.BlockEvents = true;
            OnShown();

            // ConfigureAwait(false) means the code after this await may resume off the original
            // context.
            var chipType = await _featureManager.CollectDailyChips().ConfigureAwait(false);
                        
            await _parentController.RemoveItem(View, this).ConfigureAwait(false);

            if (_featureManager.TimeToEnd <= TimeSpan.Zero)
                return;
        }
    }
}
