/*
 * Registers tournaments with the feature system. It supplies the feature's init operations,
 * plugins, inbox item types, banner and in-app action configurations, and the services it puts in
 * the Autofac container. It is gated by one client property plus the readiness of its downloadable
 * bundle. Compensation and purchase updates both rerun InitTournamentsOperation.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Tournaments.ClientEvents;
using Solrivex.FeaturePlugins.Tournaments.InApps;
using Solrivex.FeaturePlugins.Tournaments.Initialization;
using Solrivex.FeaturePlugins.Tournaments.Inbox;
using Solrivex.FeaturePlugins.Tournaments.Lobby.Banner;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.FeaturePlugins.Tournaments.Slots;
using Solrivex.Machines;
using Solrivex.Network.Api.Tournament;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using static Solrivex.FeaturePlugins.Tournaments.TournamentsConstants;

namespace Solrivex.FeaturePlugins.Tournaments
{
	public class TournamentsFeature : FeatureBase
	{
		public const string ItemsResourcePath = "Features/Tournaments/TournamentsItems.zip";
		/// <summary>
		/// Caches GameCompositeChildConfig so the same instance is returned after the first read.
		/// </summary>
		CompositeChildConfig _gameCompositeChildConfig = null;

		public override string Name { get { return FeatureName; } }
		public override string ResourceBundleName { get { return DownloadableBundleName; } }
		public override string ResourcePatchClientProperty { get { return TournamentsConstants.ClientProperties.PatchResourceUrl; } }

		/// <summary>
		/// An expression body, so every read builds a new list. The auto-property initializers
		/// further down are instead built once per instance.
		/// </summary>
		public override List<Type> InitOperationTypes =>
			new List<Type>
			{
				typeof(InitTournamentsHistoryOperation)
			};

		public override Type InitOperationType => typeof(InitTournamentsOperation);

		public override Type ScrollPluginType => typeof(TournamentsPlugin);
		public override Type MultiFeatureBannerChildPluginType => typeof(TournamentsPlugin);

		public override string PurchaseCurrency => PurchaseType;
		public override RefreshTargetConfig RefreshConfig =>
			new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.AllHints);

		public override CompositeChildConfig GameCompositeChildConfig
		{
			get
			{
				if (_gameCompositeChildConfig == null)
				{
					// The slot panel child is enabled only when the client property is on and the
					// bundle is ready. Its root view is the View of the controller's
					// GameController child.
					_gameCompositeChildConfig = new CompositeChildConfig
					{
						Registration = new CompositeChildRegistration(typeof(TournamentsSlotPanelController),
							enableCheckFunc: (clientProperties, downloadadbleManager) => IsEnabled(clientProperties)
							&& IsResourcesReady(downloadadbleManager)),
						RootViewFinder = (controller) => controller.GetChild<GameController>().View
					};
				}

				return _gameCompositeChildConfig;
			}
		}

		public override InboxItemConfiguration InboxItemConfiguration =>
			new InboxItemConfiguration
			{
				ItemViewConfiguration = typeof(TournamentsInboxItemViewConfiguration),
				ItemControllerConfiguration = typeof(TournamentsInboxItemControllerConfiguration)
			};

		public override void RegisterServices(ContainerBuilder builder)
		{
			base.RegisterServices(builder);

			// InstancePerLifetimeScope gives one shared instance per Autofac lifetime scope rather
			// than one per resolve.
			builder.RegisterType<TournamentsManager>().As<ITournamentsManager>().InstancePerLifetimeScope();
			builder.RegisterType<TournamentsClientEvents>().As<ITournamentsClientEvents>().InstancePerLifetimeScope();
			builder.RegisterType<TournamentsPrizeModelCreator>().As<ITournamentsPrizeModelCreator>().InstancePerLifetimeScope();

			// Registered as its concrete type only, so it is resolved by TournamentApiService
			// itself and not through an interface.
			builder.RegisterType<TournamentApiService>().InstancePerLifetimeScope();
		}

		public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
		{
			base.RegisterDefaultLoaders(config);

			// Maps the "tournament_cups" item type to the items zip, so scenes for that item type
			// are loaded from ItemsResourcePath.
			config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType(PurchaseType), ItemsResourcePath);
		}

		public override bool IsEnabled(IClientProperties clientProperties)
		{
			return clientProperties.Get(TournamentsConstants.ClientProperties.Enabled, false);
		}

		public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
		{
			return downloadableResourceManager.IsBundleReady(DownloadableBundleName);
		}

		public override string ServerName => TournamentsConstants.ServerName;

		public override string ExcludedCompensationItemFromDefaultByName => PurchaseType;

		public override List<Type> InAppActionConfigurations { get; } = new List<Type>
		{
			typeof(OpenTournamentsConfiguration),
		};

		public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } = new List<FeatureBannerConfiguration>
		{
			new FeatureBannerConfiguration
			{
				BannerType = TournamentsConstants.InAppActions.OpenInapp,
				OpenActionFlowDescription = TournamentsConstants.Actions.Popup
			}
		};

		/// <summary>
		/// Compensation and purchase updates both rerun InitTournamentsOperation to refresh
		/// tournament state.
		/// </summary>
		public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
		{
			FeatureCurrencyType = PurchaseType,
			UpdateOperation = typeof(InitTournamentsOperation)
		};

		public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
		{
			FeatureExtraType = PurchaseType,
			UpdateOperation = typeof(InitTournamentsOperation)
		};
	}
}
