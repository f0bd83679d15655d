/*
 * Drives the inbox item for the daily free chips gift. When the view's button is clicked, it asks
 * the manager to collect the daily bonus and then removes this item from the inbox popup.
 */
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.XmasMagic.Inbox
{
    public class XmasMagicInboxGiftController : BaseInBoxItemViewController<IXmasMagicInboxView>
    {
        private readonly InboxPopupController _parentController;

        private readonly IXmasMagicManager _featureManager;
        
        public XmasMagicInboxGiftController(
            InboxPopupController parentController,
            IXmasMagicInboxView view,
            IXmasMagicManager featureManager
            )
            : base(view)
        {
            _parentController = parentController;
            _featureManager = featureManager;
        }

        protected override void OnStart()
        {
            base.OnStart();

            // The handler goes through the base class with both a subscribe and an unsubscribe
            // action for View.ButtonClicked.
            SetupEventHandler(
                act => View.ButtonClicked += act,
                act => View.ButtonClicked -= act,
                CollectClicked);
        }

        private async Task CollectClicked()
        {
            await _featureManager.CollectDailyBonus().ConfigureAwait(false);
            // Removal waits for the collect call, so if collecting throws, the item stays in the
            // inbox.
            await _parentController.RemoveItem(View, this).ConfigureAwait(false);

        }
    }
}
