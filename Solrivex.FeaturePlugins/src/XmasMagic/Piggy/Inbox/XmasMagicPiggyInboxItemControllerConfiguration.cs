/*
 * Creates the piggy bank inbox controller for a view implementing IXmasMagicPiggyInboxView. The
 * popup controller and the view fill its first two constructor arguments, and the remaining
 * dependencies come from the scope. Any other view gets null.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox
{
    internal class XmasMagicPiggyInboxItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(
            ILifetimeScope lifetimeScope,
            IInBoxItemView itemView,
            InboxPopupController inboxController)
        {
            if (!(itemView is IXmasMagicPiggyInboxView newPiggyBankInboxItemView))
                return null;

            var controller = lifetimeScope.Resolve<XmasMagicPiggyInboxController>(
                new PositionalParameter(0, inboxController),
                new PositionalParameter(1, newPiggyBankInboxItemView));

            return controller;
        }
    }
}
