/*
 * Builds the inbox controller for the Halloween gift item. Only a HalloweenInboxGiftView gets a
 * controller, resolved from the Autofac scope; any other view yields null.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.Halloween.Inbox
{
	public class HalloweenInboxControllerConfiguration : IInboxItemControllerConfiguration
	{
		public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView, InboxPopupController inboxController)
		{
			if (itemView is HalloweenInboxGiftView)
			{
				var resolvedItemView = (HalloweenInboxGiftView)itemView;
				// The inbox popup and the view fill the controller's first two constructor
				// arguments by position, and the rest come from the scope.
				var controller = lifetimeScope.Resolve<HalloweenInboxGiftController>(
					new PositionalParameter(0, inboxController),
					new PositionalParameter(1, resolvedItemView));
				return controller;
			}
			return null;
		}
	}
}
