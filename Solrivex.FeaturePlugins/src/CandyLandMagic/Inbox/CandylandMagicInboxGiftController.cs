/*
 * Controller for the daily gift inbox item. On start it hooks CollectClicked to the view's button.
 * A click collects the daily bonus through the manager and then asks the parent inbox popup to
 * remove this item.
 */
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.PersonalOffers.UI;

namespace Solrivex.FeaturePlugins.CandylandMagic.Inbox
{
    public class CandylandMagicInboxGiftController : BaseInBoxItemViewController<ICandylandMagicInboxView>
    {
        private readonly InboxPopupController _parentController;
        private readonly ICandylandMagicManager _featureManager;

        public CandylandMagicInboxGiftController(
            InboxPopupController parentController, 
            ICandylandMagicInboxView view, 
            ICandylandMagicManager featureManager) : base(view)
        {
            _parentController = parentController;
            _featureManager = featureManager;
        }

        protected override void OnStart()
        {
            base.OnStart();
            
            SetupEventHandler(
                act => View.ButtonClicked += act, 
                act => View.ButtonClicked -= act, 
                CollectClicked);
        }

        private async Task CollectClicked()
        {
            await _featureManager.CollectDailyBonus().ConfigureAwait(false);
            // Removal waits for the collection to finish, so if CollectDailyBonus throws, the item
            // stays in the inbox.
            await _parentController.RemoveItem(View, this).ConfigureAwait(false);
        }
    }
}
