/*
 * Inbox row controller for the daily cannonball gift: OnStart subscribes CollectClicked to the
 * view's ButtonClicked, and a click collects the bonus through the manager, then asks the parent
 * inbox popup to remove this row and controller. The row is removed only after the collect await
 * completes without throwing.
 */
using System.Threading.Tasks;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.FeaturePlugins.Pirates.Services;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    /// <summary>
    /// Collects the daily cannonballs from the inbox and removes the row.
    /// </summary>
    public class PiratesInboxGiftController : BaseInBoxItemViewController<IPiratesInboxView>
    {
        private readonly InboxPopupController _parentController;
        private readonly IPiratesManager _featureManager;

        public PiratesInboxGiftController(InboxPopupController parentController, IPiratesInboxView view, IPiratesManager featureManager)
            : base(view)
        {
            _parentController = parentController;
            _featureManager = featureManager;
        }

        protected override void OnStart()
        {
            base.OnStart();
            SetupEventHandler(act => View.ButtonClicked += act, act => View.ButtonClicked -= act, CollectClicked);
        }

        private async Task CollectClicked()
        {
            // Blocks repeated OK clicks while the awaits below are pending.
            View.OkBtn.BlockEvents = true;
            OnShown();
            await _featureManager.CollectDailyBonus().ConfigureAwait(false);
            await _parentController.RemoveItem(View, this).ConfigureAwait(false);
        }
    }
}
