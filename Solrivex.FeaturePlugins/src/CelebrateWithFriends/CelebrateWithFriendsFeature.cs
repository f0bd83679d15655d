/*
 * Plugs the celebrate-with-friends feature into the feature system. It adds its service and inbox
 * gift controller to the Autofac container. It also gives the base class the configuration types
 * it uses for inbox items and the inbox count, and the operation type it uses for initialization.
 */
using System;
using Autofac;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.CelebrateWithFriends.Inbox;
using Solrivex.FeaturePlugins.CelebrateWithFriends.Initialization;
using Solrivex.FeaturePlugins.CelebrateWithFriends.Services;

namespace Solrivex.FeaturePlugins.CelebrateWithFriends
{
    public class CelebrateWithFriendsFeature : FeatureBase
    {
        public override string Name { get { return "CelebrateWithFriends"; } }

        /// <summary>
        /// Runs the base registrations first, then adds this feature's own. The service is shared
        /// once per lifetime scope. The controller is registered as itself with Autofac's default
        /// lifetime, which gives a new instance per resolve.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            builder.RegisterType<CelebrateWithFriendsService>().As<ICelebrateWithFriendsService>().InstancePerLifetimeScope();
            builder.RegisterType<CelebrateFriendInboxGiftController>();
        }
        /// <summary>
        /// Each get builds a new configuration that pairs the gift inbox controller configuration
        /// type with its view configuration type.
        /// </summary>
        public override InboxItemConfiguration InboxItemConfiguration 
        {
            get
            {
                return new InboxItemConfiguration()
                {
                    ItemControllerConfiguration = typeof(CelebrateFriendGiftInboxControllerConfiguration),
                    ItemViewConfiguration = typeof(CelebrateFriendGiftInboxViewConfiguration),
                };
            }
        }

        public override Type InboxCountConfiguration { get => typeof(CelebrateWithFriendsInboxCountConfiguration); }

        public override Type InitOperationType
        {
            get
            {
                return typeof(InitCelebrateWithFriendsOperation);
            }
        }
    }
}
