/*
 * Builds the inbox controller for pirates items, and answers only for views that implement
 * `IPiratesInboxView`.
 */
using Autofac;
using Solrivex.FeaturePlugins.Pirates.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.Pirates.Inbox
{
    public class PiratesInboxItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(
            ILifetimeScope lifetimeScope,
            IInBoxItemView itemView,
            InboxPopupController inboxController)
        {
            if (itemView is IPiratesInboxView headlineView)
            {
                // The positional parameters fill the controller's first two constructor arguments
                // with the inbox popup controller and the view, in that order.
                var controller = lifetimeScope.Resolve<PiratesInboxGiftController>(
                    new PositionalParameter(0, inboxController),
                    new PositionalParameter(1, headlineView));
                return controller;
            }

            // Null means this configuration does not handle the view.
            return null;
        }
    }
}
