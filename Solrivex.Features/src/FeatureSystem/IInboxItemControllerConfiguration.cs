/*
 * Declares a factory that builds an inbox item view controller from a lifetime scope, the item
 * view and the inbox popup controller.
 */
using Autofac;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.Features.FeatureSystem
{
    public interface IInboxItemControllerConfiguration
    {
        IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView,
            InboxPopupController inboxController);
    }
}
