/*
 * Hands the inbox a controller for each friend gift item by resolving one from the Autofac scope.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.CelebrateWithFriends.Inbox
{
    public class CelebrateFriendGiftInboxControllerConfiguration : IInboxItemControllerConfiguration
    {
        /// <summary>
        /// Builds a controller only for friend gift views and returns null for any other view.
        /// </summary>
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope,
            IInBoxItemView itemView, InboxPopupController inboxController)
        {
            if (itemView is CelebrateFriendGiftInboxView view)
            {
                // The popup controller and the view are bound to the first and second constructor
                // arguments by position, so this order must match the constructor of
                // CelebrateFriendInboxGiftController.
                return lifetimeScope.Resolve<CelebrateFriendInboxGiftController>(new PositionalParameter(0, inboxController),
                    new PositionalParameter(1, view));
            }

            return null;
        }
    }
}
