/*
 * Describes the gold adventure feature to the feature system: it registers the feature's services
 * in Autofac and exposes its name, bundle, init operation, plugin, inbox and flow types. IsEnabled
 * and IsResourcesReady work alone and also together as the condition for adding the slot panel
 * controller to a game. The slot hooks return provider types and factories for game "10096" only,
 * and null for any other game.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.GoldAdventureGame.Actions;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.FeaturePlugins.GoldAdventureGame.Inapps;
using Solrivex.FeaturePlugins.GoldAdventureGame.Inbox;
using Solrivex.FeaturePlugins.GoldAdventureGame.Initialization;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.FeaturePlugins.GoldAdventureGame.Slots;
using Solrivex.FeaturePlugins.GoldAdventureGame.SlotComponents;
using Solrivex.FeaturePlugins.GoldAdventureGame.UI;
using Solrivex.Machines;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Network.Api.BoardGame;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.FeaturePlugins.GoldAdventureGame
{
	/// <summary>
	/// Фича "золотое приключение", в котором игроку нужно пройти путь на карте
	/// </summary>
	public class GoldAdventureGameFeature : FeatureBase
    {
        public override string Name => GoldAdventureGameConstants.FeatureName;

        public override string ResourceBundleName => GoldAdventureGameConstants.BundleName;

		public override void RegisterServices(ContainerBuilder builder)
		{
			// Services are scoped per lifetime scope, so each scope gets its own
			// GoldAdventureGameService state.
			builder.RegisterType<BoardGameApiService>().InstancePerLifetimeScope();

			builder.RegisterType<GoldAdventureGameService>().As<IGoldAdventureGameService>().InstancePerLifetimeScope();
			// Client events share the same lifetime scope as the service, so one scope gets one
			// instance of each.
			builder.RegisterType<GoldAdventureGameClientEvents>().As<IGoldAdventureGameClientEvents>().InstancePerLifetimeScope();

			// Recovery
			builder.RegisterType<GoldAdventureGameLoginRewardRecoveryInterceptor>();

			// This type is also listed in InAppActionConfigurations below, just as the recovery
			// interceptor above is listed in FlowInterceptors.
			builder.RegisterType<OpenGoldAdventureGameActionConfiguration>();

			// Inbox
			builder.RegisterType<GoldAdventureGameInboxCountConfiguration>();
			builder.RegisterType<GoldAdventureGameInboxRewardUrlGetter>();
			// The same view configuration type is set as ItemViewConfiguration in
			// InboxRewardConfiguration.
			builder.RegisterType<GoldAdventureGameInboxRewardViewConfiguration>();
		}

		public override bool IsEnabled(IClientProperties clientProperties)
		{
			// The feature is off unless the client property is explicitly set.
			return clientProperties.Get(GoldAdventureGameConstants.ClientProperties.Enabled, false);
		}

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            // Readiness depends on the same bundle name that ResourceBundleName reports.
            return downloadableResourceManager.IsBundleReady(GoldAdventureGameConstants.BundleName);
        }

        /// <summary>
        /// RefreshConfig reuses this type, so a relogin reruns the same init operation.
        /// </summary>
        public override Type InitOperationType => typeof(InitGoldAdventureGameOperation);

		public override Type ScrollPluginType => typeof(GoldAdventureGamePlugin);

        /// <summary>
        /// The scroll and the multi-feature banner use the same plugin type.
        /// </summary>
        public override Type MultiFeatureBannerChildPluginType => typeof(GoldAdventureGamePlugin);

        /// <summary>
        /// The init operation is rerun on relogin.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

		/// <summary>
		/// Cache for GameCompositeChildConfig; it stays null until the first read.
		/// </summary>
		private CompositeChildConfig _gameCompositeChildConfig;
		/// <summary>
		/// Built on the first read and reused afterwards. The predicate checks both the client
		/// property and the bundle, so the slot panel controller is added only when the feature is
		/// enabled and its resources are downloaded. The root view is the view of the
		/// GameController child.
		/// </summary>
		public override CompositeChildConfig GameCompositeChildConfig =>
			_gameCompositeChildConfig ?? (_gameCompositeChildConfig = new CompositeChildConfig
			{
				Registration = new CompositeChildRegistration(
					typeof(GoldAdventureGameSlotPanelController),
					false,
					(clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)
					),

				RootViewFinder = controller => controller.GetChild<GameController>().View
			});

		/// <summary>
		/// A new configuration object is built on each read.
		/// </summary>
		public override InboxRewardConfiguration InboxRewardConfiguration => new InboxRewardConfiguration()
		{
			ItemViewConfiguration = typeof(GoldAdventureGameInboxRewardViewConfiguration),
            ClickOperationType = typeof(UI.GoldAdventureGameBoardOperation),
            FeatureType = typeof(GoldAdventureGameFeature),
		};

		/// <summary>
		/// Returns a type, not an instance, like the other configuration hooks.
		/// </summary>
		public override Type InboxCountConfiguration => typeof(GoldAdventureGameInboxCountConfiguration);

		public override List<Type> GetSlotComponentProviders(string gameId)
		{
			// Slot components are provided for game "10096" only; null means none for any other
			// game.
			if (gameId != "10096")
				return null;

			// One provider type, which is also the first entry in GetSlotReusableComponents.
			return new List<Type>() { typeof(Game10096GoldAdventureActionProvider) };
		}

		/// <summary>
		/// Each tuple pairs a component type with a factory that builds it from the slot's
		/// ServiceContainer.
		/// </summary>
		public override List<Tuple<Type, Func<ServiceContainer, object>>> GetSlotReusableComponents(string gameId)
		{
			// Returns null, not an empty list, for any game other than "10096", matching
			// GetSlotComponentProviders.
			if (gameId != "10096")
				return null;

			// The popup entry is keyed by EndFreeSpinsPopupProvider, but its factory builds
			// Game10096EndFreeSpinsPopupProvider with the end-free-spins content manager taken
			// from the container.
			return new List<Tuple<Type, Func<ServiceContainer, object>>>()
			{
				// Лампочка и плашка следующего уровня
				new Tuple<Type, Func<ServiceContainer, object>>(typeof(Game10096GoldAdventureActionProvider), c => new Game10096GoldAdventureActionProvider(c)),

				// Попап завершения крима
				new Tuple<Type, Func<ServiceContainer, object>>(typeof(EndFreeSpinsPopupProvider), c => new Game10096EndFreeSpinsPopupProvider(c
					, c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(), "scene_mobile.scene",
					true, false, false)),

			};
		}

		public override string ServerName => GoldAdventureGameConstants.ServerName;

		public override string ForceInitActionName => GoldAdventureGameConstants.Actions.ForceInit;

		/// <summary>
		/// Get-only list filled once per feature instance, so every read returns the same list.
		/// </summary>
		public override List<Type> InAppActionConfigurations { get; } = new List<Type> {
			typeof(OpenGoldAdventureGameActionConfiguration)
		};

		public override List<Type> FlowInterceptors { get; } = new List<Type>()
		{
			typeof(GoldAdventureGameLoginRewardRecoveryInterceptor)
		};
	}
}
