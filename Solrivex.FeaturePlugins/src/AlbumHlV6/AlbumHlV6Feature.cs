/*
 * Describes the album feature to the plugin system through FeatureBase overrides: its names and
 * resource locations, Autofac registrations, the enable check, the panels it adds to the game and
 * lobby screens, server error mapping, and hooks into purchase, compensation and level map
 * handling. Whether it is active depends on two checks: the "features.albumV6.enabled" client
 * property and readiness of the "AlbumHLV7" bundle. Both composite child configs reuse these
 * checks. Most hook configs share the "album_hl_packs" type. They send refreshes to
 * InitAlbumOperation and after-events to AlbumV6UseJokerOperation, so that string and those
 * operation types must stay consistent across all of them.
 */
namespace Solrivex.FeaturePlugins.AlbumHlV6
{
    using System;
    using System.Collections.Generic;
    using Autofac;
    using ClientEvents;
    using Common.Analytics;
    using Common.Controllers;
    using Common.DownloadableResources;
    using Facebook.Common;
    using Features.Common.MarketingResources;
    using Features.Common.Services;
    using Features.FeatureSystem;
    using Solrivex.Common;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Network;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Services;
    using Solrivex.Network;
    using Solrivex.Network.Api.Album;
    using Actions;
    using Inapps;
    using Initialization;
    using Machines;
    using Pulse.Scene;
    using Services;
    using Slots;
    using UI;



    public class AlbumHlV6Feature : FeatureBase
    {
        /// <summary>
        /// Used by RegisterDefaultLoaders as the archive that naming-convention scene loading reads
        /// for "album_hl_packs" items.
        /// </summary>
        public const string ItemsResourcePath = "Features/AlbumHLV7/AlbumHlItems.zip";
        public const string FeatureItemsResourcePath = "Features/AlbumHLV7/AlbumHlFeaturesItems.zip";

        public override string Name
        {
            get { return "AlbumV6"; }
        }

        public override string FeatureResourceFolder
        {
            get { return "AlbumHLV7"; }
        }

        public override string ResourceBundleName
        {
            get { return "AlbumHLV7"; }
        }

        public override string ResourcePatchClientProperty
        {
            get { return "AlbumHLV7.resourcePatchUrl"; }
        }

        public override string PurchaseCurrency
        {
            get { return "album_hl_packs"; }
        }

        /// <summary>
        /// The base registrations run first. Each type here registered with
        /// InstancePerLifetimeScope is shared within a scope. AlbumApiService is resolvable only by
        /// its concrete type. The two creator types have no lifetime call, so Autofac's default
        /// gives a new instance per resolve.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            builder.RegisterType<AlbumApiService>().InstancePerLifetimeScope();
            builder.RegisterType<AlbumViewFactory>().As<IAlbumViewFactory>().InstancePerLifetimeScope();
            builder.RegisterType<AlbumV6Manager>().As<IAlbumV6Manager>().InstancePerLifetimeScope();
            builder.RegisterType<AlbumV6ClientEvents>().As<IAlbumV6ClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<AlbumV6ExtraPurchaseIconCreator>();
            builder.RegisterType<AlbumV6EndTooltipCreator>();
        }

        /// <summary>
        /// Defaults to false, so the feature stays off when the property is absent.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties)
        {
            return clientProperties.Get("features.albumV6.enabled", false);
        }

        /// <summary>
        /// Checks the same bundle name that ResourceBundleName returns.
        /// </summary>
        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady("AlbumHLV7");
        }

        public override Type InitOperationType
        {
            get { return typeof(InitAlbumOperation); }
        }

        /// <summary>
        /// A new config is built on every read from Name and InitAlbumOperation, requesting refresh
        /// for all hints.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig
        {
            get
            {
                return new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.AllHints);
            }
        }

        private CompositeChildConfig _gameCompositeChildConfig;
        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // Built on the first read and cached in the field, so later reads return the same
                // instance.
                if (_gameCompositeChildConfig == null)
                {
                    // The enable check short-circuits, so bundle readiness is only queried when
                    // the client property is true. The panel's root view is taken from the
                    // GameController child's view, not the parent's.
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(typeof(AlbumV6SlotPanelController), useParentView: false, enableCheckFunc: (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                        RootViewFinder = controller => controller.GetChild<GameController>().View
                    };
                }

                return _gameCompositeChildConfig;
            }
        }

        private CompositeChildConfig _lobbyCompositeChildConfig;
        public override CompositeChildConfig LobbyCompositeChildConfig
        {
            get
            {
                if (_lobbyCompositeChildConfig == null)
                {
                    // Unlike the game config, no root view finder is given; GetView returns the
                    // lobby panel controller's own view.
                    _lobbyCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(typeof(AlbumV6LobbyPanelController), useParentView: false, enableCheckFunc: (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                        RootViewFinder = null,
                        GetView = controller => controller.GetChild<AlbumV6LobbyPanelController>().View
                    };
                }

                return _lobbyCompositeChildConfig;
            }
        }

        /// <summary>
        /// Maps server error codes to the exception types they should surface as. A new list is
        /// built on each read. Two joker codes map to the same UseJokerCardException, so callers
        /// cannot tell them apart by type.
        /// </summary>
        public override List<Tuple<string, Type>> KnownServerErrors
        {
            get
            {
                return new List<Tuple<string, Type>>
                {
                    new Tuple<string, Type>("E_ALBUM_HL_CANT_UNPACK", typeof(CantUnpackException)),
                    new Tuple<string, Type>("E_PREVIOUS_PRIZE_NOT_COLLECTED", typeof(Features.AlbumHl.Services.PreviousPrizeNotCollectedException)),
                    new Tuple<string, Type>("E_NOT_ENOUGH_POINTS_TO_COLLECT", typeof (NotEnoughDuplicatePointsException)),
                    new Tuple<string, Type>("E_JOKER_CARD_NOT_FOUND", typeof (UseJokerCardException)),
                    new Tuple<string, Type>("E_JOKER_CARD_NOT_FOUND_CARD_ID", typeof (UseJokerCardException))
                };
            }
        }

        public override Type PaymentSuccessHandler
        {
            get
            {
                return typeof(AlbumV6PurchaseSuccessHandler);
            }
        }

        public override List<Type> FlowInterceptors
        {
            get
            {
                return new List<Type>
                {
                    typeof(AlbumV6LoginInterceptor)
                };
            }
        }

        public override Type CustomItemParameterHelper
        {
            get
            {
                return typeof(AlbumV6CustomItemParameterHelper);
            }
        }

        /// <summary>
        /// Scenes for items of type "album_hl_packs" are located by naming convention inside
        /// ItemsResourcePath.
        /// </summary>
        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType("album_hl_packs"), ItemsResourcePath);
        }

        /// <summary>
        /// Initialized once per feature instance, unlike the getter-built lists above that are
        /// recreated on each read.
        /// </summary>
        public override List<Type> InAppActionConfigurations { get; } = new List<Type>
        {
            typeof(OpenAlbumV6ActionConfiguration)
        };

        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } =
            new List<FeatureBannerConfiguration>
            {
                new FeatureBannerConfiguration
                {
                    // A banner of type "open_album" starts the "albumV6.popup" flow.
                    BannerType = "open_album",
                    OpenActionFlowDescription = "albumV6.popup",
                }
            };
        
        public override Type ExtraPurchaseIconCreator { get; } = typeof(AlbumV6ExtraPurchaseIconCreator);
        public override Type EndTooltipCreator { get; } = typeof(AlbumV6EndTooltipCreator);

        /// <summary>
        /// When compensation changes "album_hl_packs", InitAlbumOperation reruns to refresh album
        /// state.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = "album_hl_packs",
            UpdateOperation = typeof(InitAlbumOperation),
        };

        /// <summary>
        /// After compensation grants packs, the joker operation runs at priority 10, the same
        /// priority used by the level map and purchase handlers below.
        /// </summary>
        public override AfterCompensationHandlerConfig AfterCompensationHandlerConfig { get; } = new AfterCompensationHandlerConfig
        {
            FeatureCurrencyType = "album_hl_packs",
            HandlerOperation = typeof(AlbumV6UseJokerOperation),
            Priority = 10
        };

        public override LevelMapHandlerConfig LevelMapHandlerConfig { get; } = new LevelMapHandlerConfig
        {
            FeatureCurrencyType = "album_hl_packs",
            HandlerOperation = typeof(AlbumV6UseJokerOperation),
            Priority = 10
        };

        /// <summary>
        /// A purchase touching the "album_hl_packs" extra reruns InitAlbumOperation.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
        {
            FeatureExtraType = "album_hl_packs",
            UpdateOperation = typeof(InitAlbumOperation),
        };

        /// <summary>
        /// Runs the joker operation after purchases except the two listed types. Those two are
        /// exactly the allowed types of the dispose handler below, so the lists should be edited
        /// together. ManagerType names the interface registered in RegisterServices.
        /// </summary>
        public override AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig { get; } = new AfterPurchaseHandlerConfig
            {
                ExcludedPurchaseTypes = new List<string>
                {
                    "level_up_lotto_game",
                    "hourly_mini_game",
                },
                FeatureExtraType = "album_hl_packs",
                HandlerOperation = typeof(AlbumV6UseJokerOperation),
                Priority = 10,
                ManagerType = typeof(IAlbumV6Manager)
            };

        /// <summary>
        /// For the two purchase types excluded above, the joker operation runs when the purchase
        /// section is disposed instead.
        /// </summary>
        public override PurchaseSectionDisposeHandlerConfig PurchaseSectionDisposeHandlerConfig { get; } = new PurchaseSectionDisposeHandlerConfig
        {
            AllowedPurchaseTypes = new List<string>
            {
                "level_up_lotto_game",
                "hourly_mini_game",
            },
            FeatureExtraType = "album_hl_packs",
            HandlerOperation = typeof(AlbumV6UseJokerOperation),
            Priority = 10
        };
    }
}
