/*
 * Drives the inbox item that hands out the daily fishing gift. On initialize it wires the view's
 * button to CollectClicked and picks the view's hook variant from the daily hook type. A click
 * tracks the event and disables the button. It then awaits the reward collection through the
 * fishing service, and only after that removes this item from the parent inbox popup.
 */
using System.Threading.Tasks;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.FeaturePlugins.Fishing.Services;
using Solrivex.FeaturePlugins.Fishing.UI;

namespace Solrivex.FeaturePlugins.Fishing.Inbox
{
    public class FishingInboxGiftController : BaseInBoxItemViewController<FishingInboxGiftView>
    {
        private readonly IFishingClientEvents _fishingClientEvents;
        private readonly IFishingService _fishingService;
        private readonly InboxPopupController _parentController;

        public FishingInboxGiftController(InboxPopupController parentController, FishingInboxGiftView view, IFishingService fishingService, IFishingClientEvents fishingClientEvents) : base(view)
        {
            _parentController = parentController;
            _fishingService = fishingService;
            _fishingClientEvents = fishingClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => View.ButtonClicked += act,
                              act => View.ButtonClicked -= act, CollectClicked);

            // Only the four types HOOK_1 to HOOK_4 select a variant. Any other value leaves the
            // view unchanged.
            switch (_fishingService.State.DailyHooks.Type)
            {
                case "HOOK_1":
                    View.hook_type_HOOK_1();
                    break;

                case "HOOK_2":
                    View.hook_type_HOOK_2();
                    break;

                case "HOOK_3":
                    View.hook_type_HOOK_3();
                    break;

                case "HOOK_4":
                    View.hook_type_HOOK_4();
                    break;
            }
        }
        
        private async Task CollectClicked()
        {
            _fishingClientEvents.TrackGiftCollected();
            OnShown();
            // Turning off touch before the awaits keeps a second tap from starting another collect
            // while this one is still running.
            View.OkBtn.IsTouchable = false;
            await _fishingService.CollectDailyReward();
            // Removal waits for CollectDailyReward to finish, so the item stays in the popup for
            // as long as the reward request runs.
            await _parentController.RemoveItem(View, this, false);
        }
    }
}
