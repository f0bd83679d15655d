/*
 * Builds inbox item controllers for the fishing gift view, passing them the fishing service and
 * client-event tracker this configuration received in its constructor, together with the inbox
 * popup controller. The shared services are the same instances for every controller it creates.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.FeaturePlugins.Fishing.Services;

namespace Solrivex.FeaturePlugins.Fishing.Inbox
{
    public class FishingInboxItemControllerConfiguration: IInboxItemControllerConfiguration
    {
        private readonly IFishingClientEvents _fishingClientEvents;
        private readonly IFishingService _fishingService;
        
        public FishingInboxItemControllerConfiguration(IFishingService fishingService, IFishingClientEvents fishingClientEvents)
        {
            _fishingService = fishingService;
            _fishingClientEvents = fishingClientEvents;
        }
        
        /// <summary>
        /// Only FishingInboxGiftView gets a controller here. For any other view type this returns
        /// null, so other configurations can handle their own items.
        /// </summary>
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView, InboxPopupController inboxController)
        {
            if (itemView is FishingInboxGiftView dailyBonusView)
            {
                // Each call builds a new controller, so every gift view gets its own, wired to the
                // popup controller that will later remove it.
                var controller = new FishingInboxGiftController(inboxController, dailyBonusView, _fishingService, _fishingClientEvents);
                return controller;
            }

            return null;
        }
    }
}
