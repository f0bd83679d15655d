/*
 * Builds the inbox controller for a level-up challenge completed view, and returns null for any
 * other item view type.
 */
using JetBrains.Annotations;
using Autofac;

using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.LevelUpChallenge.UI;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.LevelUpChallenge.Inbox
{
    public class LevelUpChallengeInboxItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        [CanBeNull]
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView,
            InboxPopupController inboxController)
        {
            if (itemView is LevelUpChallengeCompletedInboxView)
            {
                var view = (LevelUpChallengeCompletedInboxView)itemView;
                // Autofac positional parameters fill the controller constructor's first two
                // arguments with the inbox popup controller and the view, in that order. The
                // remaining arguments come from the scope, where the feature registers this
                // controller type.
                var controller = lifetimeScope.Resolve<LevelUpChallengeCompletedInboxController>(
                    new PositionalParameter(0, inboxController),
                    new PositionalParameter(1, view)
                );

                return controller;
            }

            return null;
        }
    }
}
