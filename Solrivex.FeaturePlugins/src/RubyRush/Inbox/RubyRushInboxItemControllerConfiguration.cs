/*
 * Supplies the inbox with item controllers for RubyRush items. The factory method returns null for
 * every view, so these items get no controller.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.RubyRush.Inbox
{
    public class RubyRushInboxItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView, InboxPopupController inboxController)
        {
            return null;
        }
    }
}
