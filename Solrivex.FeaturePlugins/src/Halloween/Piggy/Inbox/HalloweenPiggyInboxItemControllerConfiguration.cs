/*
 * Creates the piggy-bank inbox controller for views that implement IHalloweenPiggyInboxView and
 * returns null for any other view.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.Halloween.Piggy.Inbox
{
	internal class HalloweenPiggyInboxItemControllerConfiguration : IInboxItemControllerConfiguration
	{
		public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView, InboxPopupController inboxController)
		{
			if (!(itemView is IHalloweenPiggyInboxView))
			{
				return null;
			}

			var resolvedItemView = (IHalloweenPiggyInboxView)itemView;
			// The inbox popup and the view fill the controller's first two constructor parameters
			// by position; the manager and intercom come from the scope.
			var controller = lifetimeScope.Resolve<HalloweenPiggyInboxController>(
				new PositionalParameter(0, inboxController),
				new PositionalParameter(1, resolvedItemView));
			return controller;
		}
	}
}
