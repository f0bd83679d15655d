/*
 * Turns a level-up free spins inbox row into a controller. It resolves the common compensation
 * controller from the scope, passing the inbox popup controller and the row view as its first two
 * constructor arguments.
 */
using Autofac;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Inbox
{
    /// <summary>
    /// The reward rows are ordinary compensations, collected by the common compensation
    /// controller.
    /// </summary>
    public class FreeSpinsLevelUpInboxItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView, InboxPopupController inboxController)
        {
            if (itemView is FreeSpinsLevelUpInboxCompensationItemView view)
            {
                return lifetimeScope.Resolve<InboxCompensationViewController>(
                    new PositionalParameter(0, inboxController),
                    new PositionalParameter(1, view));
            }

            // Rows of any other view type get null.
            return null;
        }
    }
}
