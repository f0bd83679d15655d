/*
 * Builds inbox item controllers, but only for SideBetInboxView items; it resolves a
 * SideBetInboxViewController from the given Autofac scope.
 */
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.SideBet.Inbox
{
    class SideBetInboxControllerConfiguration : IInboxItemControllerConfiguration
    {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;

        public SideBetInboxControllerConfiguration(ILobbyArenaHolder lobbyArenaHolder)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope,
            IInBoxItemView itemView, InboxPopupController inboxController)
        {
            if (itemView is SideBetInboxView view)
            {
                // Positional parameters 0 and 1 fill the controller's first two constructor
                // arguments, the parent inbox controller and the view; the container supplies the
                // rest.
                var viewController = lifetimeScope.Resolve<SideBetInboxViewController>(
                    new PositionalParameter(0, inboxController),
                    new PositionalParameter(1, view));

                return viewController;
            }

            // Any other view type gets no controller from this configuration.
            return null;
        }
    }
}
