/*
 * Builds the controller for a race daily gift inbox view. A view implementing
 * IFantasticRaceInboxView gets a FantasticRaceInboxGiftController resolved from the Autofac scope;
 * any other view yields null.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.FantasticRace.Inbox
{
    public class FantasticRaceInboxItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView, InboxPopupController inboxController)
        {
            if (itemView is IFantasticRaceInboxView)
            {
                var inboxView = (IFantasticRaceInboxView)itemView;
                // Positions 0 and 1 supply the controller's first two constructor arguments, the
                // inbox popup and the view; the container resolves the feature manager.
                var controller = lifetimeScope.Resolve<FantasticRaceInboxGiftController>(
                    new PositionalParameter(0,inboxController),
                    new PositionalParameter(1,inboxView));
                return controller;
            }

            return null;
        }
    }
}
