/*
 * Drives the race's daily gift inbox item. Once started, it routes the view's ButtonClicked to
 * CollectClicked. That handler collects the daily bonus through the feature manager and then asks
 * the parent inbox popup to remove this item.
 */
using System.Threading.Tasks;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.FeaturePlugins.FantasticRace.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.Inbox
{
    public class FantasticRaceInboxGiftController : BaseInBoxItemViewController<IFantasticRaceInboxView>
    {
        private readonly InboxPopupController _parentController;
        private readonly IFantasticRaceManager _featureManager;

        public FantasticRaceInboxGiftController(InboxPopupController parentController,
            IFantasticRaceInboxView view,
            IFantasticRaceManager featureManager) : base(view)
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
            // Set before any await so that repeated taps while the collect and the removal are
            // pending cannot start a second collect.
            View.OkBtn.BlockEvents = true;
            var chipType = await _featureManager.CollectDailyBonus().ConfigureAwait(false);
            // Removal runs only after the collect finished, so if CollectDailyBonus throws, the
            // item stays in the inbox.
            await _parentController.RemoveItem(View, this).ConfigureAwait(false);
        }
    }
}
