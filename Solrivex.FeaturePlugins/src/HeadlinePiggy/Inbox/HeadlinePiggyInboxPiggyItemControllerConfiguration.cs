/*
 * Creates the controller for a piggy inbox item. Views that are not TInboxView get null. For a
 * matching view, HeadlinePiggyInboxController is resolved from the given lifetime scope, with the
 * inbox popup controller and the view supplied directly.
 */
using Autofac;
using Autofac.Features.Indexed;
using Solrivex.Common.Services;
using Solrivex.Features;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Shared;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Inbox
{
    internal class HeadlinePiggyInboxPiggyItemControllerConfiguration<TController, TInboxView, TMainView, TManager> :
        IInboxItemControllerConfiguration
        where TController : IHeadlinePiggyManager<TManager>
        where TInboxView : class, IInBoxItemView
        where TMainView : Node
        where TManager : IHeadlineManagerWithPiggy
    {
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView, InboxPopupController inboxController)
        {
            if (!(itemView is TInboxView)) return null;

            var view = itemView as TInboxView;

            // The positional indexes match the controller's constructor: 0 is parentController and
            // 1 is view. The manager, client events and intercom are resolved from the scope.
            var result = lifetimeScope.Resolve<HeadlinePiggyInboxController<TController, TInboxView, TMainView, TManager>>(
                new PositionalParameter(0, inboxController),
                new PositionalParameter(1, view)
            );

            return result;
        }
    }
}
