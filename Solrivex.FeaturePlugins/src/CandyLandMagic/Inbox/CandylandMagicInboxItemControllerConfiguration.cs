/*
 * Builds the controller for a Candyland Magic inbox item. A view that implements
 * ICandylandMagicInboxView gets a gift controller resolved from Autofac; any other view yields
 * null.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.CandylandMagic.Inbox
{
    public class CandylandMagicInboxItemControllerConfiguration: IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(
            ILifetimeScope lifetimeScope,
            IInBoxItemView itemView,
            InboxPopupController inboxController
        )
        {
            if (itemView is ICandylandMagicInboxView typedItemView)
            {
                // Positions 0 and 1 match the controller constructor's parentController and view
                // parameters; the manager is left for the container to supply.
                var controller = lifetimeScope.Resolve<CandylandMagicInboxGiftController>(
                    new PositionalParameter(0, inboxController),
                    new PositionalParameter(1, typedItemView));
                return controller;
            }

            return null;
        }
    }
}
