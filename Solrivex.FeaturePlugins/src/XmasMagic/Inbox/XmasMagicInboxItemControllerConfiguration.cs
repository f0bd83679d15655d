/*
 * Creates the daily gift inbox controller when the view implements IXmasMagicInboxView, and
 * returns null for any other view.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.XmasMagic.Inbox
{
    public class XmasMagicInboxItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView, InboxPopupController inboxController)
        {
            if (itemView is IXmasMagicInboxView view)
            {
                // Positional parameters fill the controller's first two constructor arguments, the
                // popup controller and the view; the manager comes from the scope.
                var controller = lifetimeScope.Resolve<XmasMagicInboxGiftController>(
                    new PositionalParameter(0, inboxController),
                    new PositionalParameter(1, view));

                return controller;
            }

            return null;
        }
    }
}
