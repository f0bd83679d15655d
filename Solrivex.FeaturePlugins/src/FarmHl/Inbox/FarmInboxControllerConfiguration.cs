/*
 * Creates the controller for farm inbox items by resolving DailyCashInboxController from the
 * container for the matching view.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.FarmHl.Inbox
{
    public class FarmInboxControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope,
            IInBoxItemView itemView, InboxPopupController inboxController)
        {
            // Any view that is not a DailyCashInboxView gets null.
            if (itemView is DailyCashInboxView)
            {
                var view = (DailyCashInboxView) itemView;
                // The positional parameters fill the constructor's first two arguments, the inbox
                // controller and the view; the farm service comes from the container.
                return lifetimeScope.Resolve<DailyCashInboxController>(new PositionalParameter(0, inboxController),
                    new PositionalParameter(1, view));
            }

            return null;
        }
    }
}
