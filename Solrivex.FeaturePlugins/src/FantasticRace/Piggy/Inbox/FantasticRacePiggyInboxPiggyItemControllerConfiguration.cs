/*
 * Pairs piggy bank inbox views with their controller. A view implementing
 * IFantasticRacePiggyInboxView gets a FantasticRacePiggyInboxController resolved from the lifetime
 * scope; any other view returns null.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox
{
    public class FantasticRacePiggyInboxPiggyItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView,InboxPopupController inboxController)
        {
            if (!(itemView is IFantasticRacePiggyInboxView))
            {
                return null;
            }

            var inboxView = (IFantasticRacePiggyInboxView) itemView;
            // Positions 0 and 1 supply the inbox popup and the view; the container resolves the
            // remaining constructor arguments.
            var controller = lifetimeScope.Resolve<FantasticRacePiggyInboxController>(
                new PositionalParameter(0, inboxController),
                new PositionalParameter(1, inboxView));

            return controller;
        }
    }
}
