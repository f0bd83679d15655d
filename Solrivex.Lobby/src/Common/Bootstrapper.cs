/*
 * Builds the application's Autofac container. Initialize stores the game and fills one
 * ContainerBuilder through InitCommonServices, RegisterFlowServices, the empty InitDevServices and
 * the abstract InitPlatformServices, in that order. It then builds the builder into Scope, which
 * Dispose later disposes. InitCommonServices reads Game and its properties, so it needs Game
 * assigned first. It also creates a single FeatureFactory whose feature list feeds feature
 * registrations, scroll plugin configuration, the server error map, payment handlers and in-app
 * action configurations. Subclasses supply platform services and may change feature assemblies,
 * API services and flow actions through the virtual members.
 */
namespace Solrivex.Lobby.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Autofac;
    using Facebook.Common;
    using Solrivex.BaseViews;
    using Solrivex.Common;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Analytics.AnalyticsProviders;
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Common.Analytics.ClientEventsTracking.Events.CampaignSegmentation;
    using Solrivex.Common.Analytics.ServerAnalytics;
    using Solrivex.Common.Attribution;
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Dev;
    using Solrivex.Common.DownloadableResources;
    using Solrivex.Common.Downloading;
    using Solrivex.Common.Downloading.Icons;
    using Solrivex.Common.FeatureSustem;
    using Solrivex.Common.FileSystem;
    using Solrivex.Common.Flows;
    using Solrivex.Common.GlobalProperties;
    using Solrivex.Common.Intercom;
    using Solrivex.Common.MetaPixelAttribution;
    using Solrivex.Common.Network.Exceptions;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Payments.PriceFormatting;
    using Solrivex.Common.Resources;
    using Solrivex.Common.Services;
    using Solrivex.Common.Social;
    using Solrivex.Common.Util;
    using Solrivex.Common.View;
    using Solrivex.Dev.TestSuite;
    using Solrivex.FeaturePlugins.SpinnerWinner;
    using Solrivex.FeaturePlugins.TurboWins.Services;
    using Solrivex.Features;
    using Solrivex.Features.Avatars;
    using Solrivex.Features.Banners.Services;
    using Solrivex.Features.Banners.UI;
    using Solrivex.Features.BeSocial.ClientEvents;
    using Solrivex.Features.Bonus;
    using Solrivex.Features.BuzzerBooster;
    using Solrivex.Features.BuzzerBooster.ClientEvents;
    using Solrivex.Features.Challenges;
    using Solrivex.Features.Challenges.Network.Exceptions;
    using Solrivex.Features.ChiliChase.ClientEvents;
    using Solrivex.Features.ChiliChase.Services;
    using Solrivex.Features.ChiliChase.UI;
    using Solrivex.Features.ChooseFreeSpins;
    using Solrivex.Features.Coins;
    using Solrivex.Features.Common;
    using Solrivex.Features.Common.GameIconsScroll;
    using Solrivex.Features.Common.Services;
    using Solrivex.Features.Common.UI;
    using Solrivex.Features.Common.UI.Common;
    using Solrivex.Features.Compensations.ClientEvents;
    using Solrivex.Features.Compensations.Services;
    using Solrivex.Features.Compensations.UI;
    using Solrivex.Features.Competitions.ClientEvents;
    using Solrivex.Features.Competitions.Services;
    using Solrivex.Features.Competitions.UI;
    using Solrivex.Features.Contests.ClientEvents;
    using Solrivex.Features.Contests.Network;
    using Solrivex.Features.Contests.Services;
    using Solrivex.Features.ContinuesPurchase.Services;
    using Solrivex.Features.DailyDraw.ClientEvents;
    using Solrivex.Features.DailyDraw.Services;
    using Solrivex.Features.DailyDraw.UI;
    using Solrivex.Features.DelayedFreeSpins;
    using Solrivex.Features.DoubleXP;
    using Solrivex.Features.DoubleXP.ClientEvents;
    using Solrivex.Features.DoubleXP.Services;
    using Solrivex.Features.FavoriteGames.Services;
    using Solrivex.Features.FeaturePatches;
    using Solrivex.Features.FeatureSystem;
    using Solrivex.Features.GameIconsScroll;
    using Solrivex.Features.Gifts.Services;
    using Solrivex.Features.GWheels.ClientEvents;
    using Solrivex.Features.HighestWin.Services;
    using Solrivex.Features.HighRollerRoom.ClientEvents;
    using Solrivex.Features.HighRollerRoom.Services;
    using Solrivex.Features.HighRollerRoom.UI;
    using Solrivex.Features.HourlyBonus.ClientEvents;
    using Solrivex.Features.HourlyBonus.Services;
    using Solrivex.Features.Inapps.ClientEvents;
    using Solrivex.Features.Inapps.Services;
    using Solrivex.Features.Inapps.UI;
    using Solrivex.Features.Inbox.UI.CollectGifts;
    using Solrivex.Features.Inbox.UI.Controllers.Intercom;
    using Solrivex.Features.Inbox.UI.Services;
    using Solrivex.Features.Inbox.UI.Views;
    using Solrivex.Features.InboxCollectibles.Services;
    using Solrivex.Features.InboxReward;
    using Solrivex.Features.IndicatorsPositions.Services;
    using Solrivex.Features.Jackpot;
    using Solrivex.Features.InvitePopup.UI;
    using Solrivex.Features.LaunchParamsTracking.ClientEvents;
    using Solrivex.Features.LevelUpChallenge.ClientEvents;
    using Solrivex.Features.LevelUpChallenge.Services;
    using Solrivex.Features.LoadingScreen;
    using Solrivex.Features.LocalRating.ClientEvents;
    using Solrivex.Features.Login;
    using Solrivex.Features.Login.Initialization;
    using Solrivex.Features.MachineVideo.ClientEvents;
    using Solrivex.Features.MegaBonus.ClientEvents;
    using Solrivex.Features.MegaBonus.Services;
    using Solrivex.Features.NotEnoughBalance.Services;
    using Solrivex.Features.PaymentSituations.Services;
    using Solrivex.Features.PersonalOffers.Builders;
    using Solrivex.Features.PersonalOffers.ClientEvents;
    using Solrivex.Features.PersonalOffers.Services;
    using Solrivex.Features.PersonalOffers.UI;
    using Solrivex.Features.PiggyBank.ClientEvents;
    using Solrivex.Features.PiggyBank.Services;
    using Solrivex.Features.PiggyBank.UI;
    using Solrivex.Features.Privacy.Services;
    using Solrivex.Features.ProgressiveJackpot.ClientEvents;
    using Solrivex.Features.ProgressiveJackpot.Services;
    using Solrivex.Features.Profile.ClientEvents;
    using Solrivex.Features.Profile.Services;
    using Solrivex.Features.Profile.UI.ChooseAvatar;
    using Solrivex.Features.RateUs.ClientEvents;
    using Solrivex.Features.RequestBatching;
    using Solrivex.Features.ShareSheet.ClientEvents;
    using Solrivex.Features.Shop.ClientEvents;
    using Solrivex.Features.ShareSheet.InApps;
    using Solrivex.Features.ShareSheet.Services;
    using Solrivex.Features.Shop.Services;
    using Solrivex.Features.Shop.UI;
    using Solrivex.Features.SkipAutoSpins;
    using Solrivex.Features.SocialGifts;
    using Solrivex.Features.SomethingWentWrong;
    using Solrivex.Features.Toasts;
    using Solrivex.Features.TooltipQueue;
    using Solrivex.Features.TopPanel;
    using Solrivex.Features.Tutorial;
    using Solrivex.Features.UplayedFeatures.UI;
    using Solrivex.Features.TurboWins;
    using Solrivex.Features.VideoAds;
    using Solrivex.Features.Vip.ClientEvents;
    using Solrivex.Features.Vip.Services;
    using Solrivex.Lobby.Flow;
    using Solrivex.Lobby.Flow.Actions;
    using Solrivex.Lobby.Lobby;
    using Solrivex.Lobby.Lobby.Carousel;
    using Solrivex.Lobby.Lobby.GameIconsScroll;
    using Solrivex.Lobby.Lobby.LevelUp.ClientEvents;
    using Solrivex.Lobby.Lobby.LevelUp.Services;
    using Solrivex.Lobby.Lobby.Modes.Contests;
    using Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard;
    using Solrivex.Lobby.Lobby.Modes.HighRollerRoom;
    using Solrivex.Lobby.Lobby.Modes.Leaderboard;
    using Solrivex.Lobby.Lobby.Modes.ShareSheet;
    using Solrivex.Lobby.Lobby.Popups;
    using Solrivex.Lobby.Lobby.ReBuyFreeSpin;
    using Solrivex.Lobby.Services;
    using Solrivex.Machines;
    using Solrivex.Machines.Common;
    using Solrivex.Machines.Contests.Controllers.Boosters;
    using Solrivex.Machines.Contests.Toasts;
    using Solrivex.Network;
    using Solrivex.Network.Api;
    using Solrivex.Network.Api.Authorization;
    using Solrivex.Network.Api.Batching;
    using Solrivex.Network.Api.Bonus;
    using Solrivex.Network.Api.CampaignApi;
    using Solrivex.Network.Api.Challenge;
    using Solrivex.Network.Api.ChallengeCampaign;
    using Solrivex.Network.Api.Competition;
    using Solrivex.Network.Api.Contests;
    using Solrivex.Network.Api.Contribution;
    using Solrivex.Network.Api.CrmCampaign;
    using Solrivex.Network.Api.Game;
    using Solrivex.Network.Api.Gift;
    using Solrivex.Network.Api.Highestwin;
    using Solrivex.Network.Api.Highroller;
    using Solrivex.Network.Api.Inapp;
    using Solrivex.Network.Api.IndicatorPos;
    using Solrivex.Network.Api.Levelup;
    using Solrivex.Network.Api.Meta;
    using Solrivex.Network.Api.Payment;
    using Solrivex.Network.Api.PiggyPrize;
    using Solrivex.Network.Api.Push;
    using Solrivex.Network.Api.Slots;
    using Solrivex.Network.Api.Slotsfeatures;
    using Solrivex.Network.Api.UserService;
    using Solrivex.Network.Services;
    using Pulse;
    using Pulse.Platform;
    using Pulse.Scene;

    /// <summary>
    /// Subclasses must implement InitPlatformServices and can override GetFeatureAssemblies,
    /// RegisterApiServices, GetPlatformActions and Dispose. Every other registration step is
    /// private or non-virtual, so it runs the same way for every platform.
    /// </summary>
    public abstract class Bootstrapper : IDisposable
    {
        /// <summary>
        /// The constructor stores these collaborators, and InitCommonServices registers each one as
        /// an ExternallyOwned instance. Disposing Scope therefore leaves them alive for whoever
        /// created them.
        /// </summary>
        private readonly IDeviceFileSystem _deviceFileSystem;
        private readonly ILocalFileSystem _localFileSystem;
        private readonly IFileSystemLock _fileSystemLock;
        private readonly ISettingsManager _settingsManager;
        private readonly ISerializer _serializer;
        private readonly ILaunchOptionsStore _launchOptionsStore;
        private readonly DeepLinkProcessor _deepLinkProcessor;
        /// <summary>
        /// Protected, so subclasses can read it. InitCommonServices also registers it in the
        /// container.
        /// </summary>
        protected readonly ICommandLineArgs _commandLineArgs;
        /// <summary>
        /// The fields are static, so every Bootstrapper instance overwrites the same test suite
        /// objects when RegisterAutomation runs.
        /// </summary>
        private static EmptyTestSuiteService _testSuiteService;
        private static EmptyTestSuiteRunner _testSuiteRunner;

        /// <summary>
        /// A platform adds its services here and returns the builder to build. It may return a
        /// different builder, since the result replaces the local one.
        /// </summary>
        protected abstract ContainerBuilder InitPlatformServices(ContainerBuilder builder);

        /// <summary>
        /// Assigned only in Initialize and null before it. Members that read Game, such as
        /// InitCommonServices, depend on Initialize having run its first step.
        /// </summary>
        public SolrivexGame Game { get; private set; }
        /// <summary>
        /// The public setter lets outside code replace the scope. Dispose disposes whatever Scope
        /// holds at that moment and leaves the reference in place afterwards.
        /// </summary>
        public ILifetimeScope Scope { get; set; }
        /// <summary>
        /// Set after Build succeeds and never cleared, so it stays true after Dispose.
        /// </summary>
        public bool Initialized { get; private set; }

        /// <summary>
        /// This overload passes EmptyCommandLineArgs, so _commandLineArgs is never null when the
        /// instance is registered at line 444.
        /// </summary>
        protected Bootstrapper(
            IDeviceFileSystem deviceFileSystem,
            ILocalFileSystem localFileSystem,
            IFileSystemLock fileSystemLock,
            ISettingsManager settingsManager,
            ISerializer serializer,
            ILaunchOptionsStore launchOptionsStore,
            DeepLinkProcessor deepLinkProcessor) : this(deviceFileSystem, localFileSystem, fileSystemLock, settingsManager, serializer, launchOptionsStore, deepLinkProcessor, new EmptyCommandLineArgs())
        {
        }

        /// <summary>
        /// Arguments are stored without null checks. The attribution objects are built at the end
        /// of this constructor, so they exist before Initialize runs and before any container
        /// exists.
        /// </summary>
        protected Bootstrapper(
            IDeviceFileSystem deviceFileSystem,
            ILocalFileSystem localFileSystem,
            IFileSystemLock fileSystemLock,
            ISettingsManager settingsManager,
            ISerializer serializer,
            ILaunchOptionsStore launchOptionsStore,
            DeepLinkProcessor deepLinkProcessor,
            ICommandLineArgs commandLineArgs)
        {
            // These assignments come before the attribution objects are created, because
            // AttributionSettings is built from _localFileSystem.
            _deviceFileSystem = deviceFileSystem;
            _localFileSystem = localFileSystem;
            _fileSystemLock = fileSystemLock;
            _settingsManager = settingsManager;
            _serializer = serializer;
            _launchOptionsStore = launchOptionsStore;
            _deepLinkProcessor = deepLinkProcessor;
            _commandLineArgs = commandLineArgs;

            // These are created in the constructor, so the platform can reach them before
            // Initialize. They are registered as the same instances at lines 877 and 878.
            AttributionSettings = new AttributionSettings(_localFileSystem);
            AttributionService = new AttributionService();
        }

        /// <summary>
        /// Registration order matters: common services first, then flows, dev hooks and platform,
        /// so later layers override earlier ones.
        /// </summary>
        public void Initialize(SolrivexGame game)
        {
            // Game must be assigned before InitCommonServices runs. That method registers Game
            // itself and reads SplashManager, Platform, RootNode and other Game properties while
            // building registrations.
            Game = game;
            // A fresh builder is made on each call, and each call assigns a newly built container
            // to Scope.
            ContainerBuilder builder = InitCommonServices(new ContainerBuilder());
            // Flow registrations follow the common ones. For any service registered in both
            // places, the flow registration becomes the default.
            RegisterFlowServices(builder);
            // This adds nothing, since InitDevServices has an empty body.
            InitDevServices(builder);
            // Platform registrations come last. In Autofac the last registration of a service
            // becomes its default, so a platform can replace any common service registered above.
            builder = InitPlatformServices(builder);
            // Build consumes the builder, so nothing can be registered after this line.
            // Initialized becomes true only if Build did not throw.
            Scope = builder.Build();
            Initialized = true;
        }

        /// <summary>
        /// Private and empty, so it registers nothing and subclasses cannot extend it. Platform
        /// additions go through InitPlatformServices instead.
        /// </summary>
        private void InitDevServices(ContainerBuilder builder)
        {
        }

        /// <summary>
        /// Public, but it reads Game. Calling it before Initialize has assigned Game throws before
        /// it finishes, at the latest when Game.SplashManager is read. It returns the builder it
        /// was given, after adding all shared registrations, including the feature, scroll plugin,
        /// payment, in-app and server error configuration derived from one FeatureFactory.
        /// </summary>
        public ContainerBuilder InitCommonServices(ContainerBuilder builder)
        {
            // ExternallyOwned keeps the container from disposing the game when Scope is disposed.
            // The game outlives the container.
            builder.RegisterInstance(Game)
                .AsSelf()
                .As<Pulse.Game>()
                .As<SolrivexGame>()
                .As<IGameRelauncher>()
                .As<IContextHolder>()
                .As<Solrivex.Lobby.Lobby.IAppPauseResumeEvents>()
                .As<IInputController>()
                .As<IDisplayConfigurationGame>()
                .SingleInstance()
                .ExternallyOwned();

            // Registered as its own type with one instance per scope. The API services in
            // RegisterApiServices follow the same per-scope pattern.
            builder.RegisterType<MetaApiService>().InstancePerLifetimeScope();
            // ExternallyOwned instances like this one stay with their owner. The container hands
            // them out but never disposes them.
            builder.RegisterInstance(Game.SplashManager).As<ISplashManager>().ExternallyOwned();
            // A new LoadingSyncronizer is created each time InitCommonServices runs. Every resolve
            // from this container shares that one instance.
            builder.RegisterInstance(new LoadingSyncronizer()).As<LoadingSyncronizer>().ExternallyOwned();
            // Game.Platform.GameView and the Game properties that follow are read once, at this
            // point. The container keeps these objects even if Game later exposes different ones.
            builder.RegisterInstance(Game.Platform.GameView).As<IGameView>().ExternallyOwned();
            builder.RegisterInstance(Game.CoordinateSystemInfoProvider)
                .As<ICoordinateSystemInfoProvider>()
                .ExternallyOwned();
            // Without As, the instance is exposed under the declared type of the
            // DisplayConfiguration property.
            builder.RegisterInstance(Game.DisplayConfiguration).ExternallyOwned();

            // ExternallyOwned means the scope will not dispose ResourceManager. Its owner has to
            // release it.
            builder.RegisterType<ResourceManager>()
                .As<IResourceManager>()
                .InstancePerLifetimeScope()
                .ExternallyOwned();

            // Unlike ResourceManager above, this is not ExternallyOwned. Disposing the scope
            // disposes it if it implements IDisposable.
            builder.RegisterType<DownloadableResourceManager>()
                .As<IDownloadableResourceManager>()
                .InstancePerLifetimeScope();
            builder.RegisterType<FeaturePatchManager>().As<IFeaturePatchManager>().InstancePerLifetimeScope();
            builder.RegisterType<FeatureResourceManager>().As<IFeatureResourceManager>().InstancePerLifetimeScope();
            // Both operations get the default per-dependency lifetime, so each resolve creates a
            // new operation.
            builder.RegisterType<InitDownloadableResourcesOperation>();
            builder.RegisterType<WaitDownloadableResourcesOperation>();

            // No lifetime is set, so every consumer of IZipChecker gets its own instance.
            builder.RegisterType<ZipChecker>().As<IZipChecker>();

            builder.RegisterInstance(_deviceFileSystem).As<IDeviceFileSystem>().ExternallyOwned();
            builder.RegisterInstance(_localFileSystem).As<ILocalFileSystem>().ExternallyOwned();
            builder.RegisterInstance(_fileSystemLock).As<IFileSystemLock>().ExternallyOwned();
            builder.RegisterInstance(_settingsManager).As<ISettingsManager>().ExternallyOwned();
            // One instance serves both services. The As<JsonSerializer> service requires the
            // passed serializer to actually be a JsonSerializer, because Autofac rejects a service
            // that the instance's type cannot be assigned to.
            builder.RegisterInstance(_serializer)
                .As<JsonSerializer>()
                .As<ISerializer>()
                .ExternallyOwned();
            builder.RegisterInstance(_launchOptionsStore).As<ILaunchOptionsStore>().ExternallyOwned();
            builder.RegisterInstance(_deepLinkProcessor).As<DeepLinkProcessor>().ExternallyOwned();

            // This call registers the attribution objects made in the constructor. The container
            // therefore returns the same instances that the public AttributionSettings and
            // AttributionService properties expose.
            RegisterAttributionServices(builder);

            // A type from the slot machines namespace is exposed under the reel engine's provider
            // interface, one per scope.
            builder.RegisterType<Solrivex.Machines.Slots.ServiceContainerProvider>()
                .As<reelengine.pcl.DefaultGame.IServiceContainerProvider>()
                .InstancePerLifetimeScope();
            // A stub serves IAppTrackingService here. Because platform registrations come last, a
            // platform can register a real implementation that becomes the default.
            builder.RegisterType<StubAppTrackingService>().As<IAppTrackingService>().InstancePerLifetimeScope();
            builder.RegisterType<DelayedInitialization>().As<IDelayedInitialization>().InstancePerLifetimeScope();
            // The lambda reads Game.CoinsHolder each time it is resolved, not once at
            // registration, so it follows later changes to that property.
            builder.Register(ctx => Game.CoinsHolder).As<ICoinsHolder>().ExternallyOwned();
            // Also a stub, and the same override rule through InitPlatformServices applies to it.
            builder.RegisterType<FbLoggerStub>().As<IFbLogger>().InstancePerLifetimeScope();
            // ControllerFactory and ControllerRegistry are separate per-scope instances; the
            // registry is not the factory.
            builder.RegisterType<ControllerFactory>().As<IControllerFactory>().InstancePerLifetimeScope();
            builder.RegisterType<ControllerRegistry>().As<IControllerRegistry>().InstancePerLifetimeScope();
            builder.RegisterType<SpinPauseProcessorRegistry>().As<ISpinPauseProcessorRegistry>().InstancePerLifetimeScope();
            builder.RegisterType<ViewFactory>().As<IViewFactory>().InstancePerLifetimeScope();
            builder.RegisterType<ViewConfiguration>().As<IViewConfiguration>().InstancePerLifetimeScope();
            builder.RegisterType<ViewInfoProvider>().As<IViewInfoProvider>()
                .InstancePerLifetimeScope();
            // Assembly scans add more IViewInfoProvider registrations. Resolving the single
            // interface returns the last one registered, while IEnumerable returns all of them.
            builder.RegisterAssemblyTypes(typeof(ChallengeConstants).GetTypeInfo().Assembly)
                .InheritableFrom<IViewInfoProvider>()
                .As<IViewInfoProvider>();
            // The same IViewInfoProvider scan as the previous statement, run over the plugin
            // assembly that holds SpinnerWinnerConstants.
            builder.RegisterAssemblyTypes(typeof(SpinnerWinnerConstants).GetTypeInfo().Assembly)
                .InheritableFrom<IViewInfoProvider>()
                .As<IViewInfoProvider>();

            // Virtual, so a platform subclass can change how API services and request recording
            // are registered, before the remaining common services are added.
            RegisterApiServices(builder);
            
            // Nodes scanned from assemblies are ExternallyOwned, because the view tree disposes
            // them and the container does not.
            builder.RegisterAssemblyTypes(typeof(ViewInfoProvider).GetTypeInfo().Assembly)
                .InheritableFrom<Node>()
                .ExternallyOwned();
            // Registered without a lifetime and ExternallyOwned. Each resolve builds a new wrapper
            // view, and its disposal is left to the caller.
            builder.RegisterType<MultiCompensationWrapperView>().As<MultiCompensationWrapperView>().ExternallyOwned();
            builder.RegisterType<MultiCompensationInboxWrapperView>().As<MultiCompensationInboxWrapperView>()
                .ExternallyOwned();
            // These two wrappers are exposed as their own types and created per resolve, with
            // disposal left to their owners.
            builder.RegisterType<CompensationSinglePopupWrapper>().ExternallyOwned();
            builder.RegisterType<CompensationSingleInboxWrapper>().ExternallyOwned();
            // The Bootstrapper assembly is scanned for nodes, controllers and operations in turn.
            // The three other assemblies below get the same three scans.
            builder.RegisterAssemblyTypes(typeof(Bootstrapper).GetTypeInfo().Assembly)
                .InheritableFrom<Node>()
                .ExternallyOwned();
            // Controllers and operations use Autofac's default per-dependency lifetime with
            // container disposal.
            builder.RegisterAssemblyTypes(typeof(Bootstrapper).GetTypeInfo().Assembly)
                .InheritableFrom<IController>();
            builder.RegisterAssemblyTypes(typeof(Bootstrapper).GetTypeInfo().Assembly)
                .InheritableFrom<IOperation>();
            // The GameOperation, ChallengeConstants and SpinnerWinnerConstants assemblies each get
            // the node, controller and operation scans. Within each group the node scan is the
            // only ExternallyOwned one.
            builder.RegisterAssemblyTypes(typeof(GameOperation).GetTypeInfo().Assembly)
                .InheritableFrom<Node>()
                .ExternallyOwned();
            builder.RegisterAssemblyTypes(typeof(GameOperation).GetTypeInfo().Assembly)
                .InheritableFrom<IController>();
            builder.RegisterAssemblyTypes(typeof(GameOperation).GetTypeInfo().Assembly)
                .InheritableFrom<IOperation>();
            builder.RegisterAssemblyTypes(typeof(ChallengeConstants).GetTypeInfo().Assembly)
                .InheritableFrom<Node>()
                .ExternallyOwned();
            builder.RegisterAssemblyTypes(typeof(ChallengeConstants).GetTypeInfo().Assembly)
                .InheritableFrom<IController>();
            builder.RegisterAssemblyTypes(typeof(ChallengeConstants).GetTypeInfo().Assembly)
                .InheritableFrom<IOperation>();
            builder.RegisterAssemblyTypes(typeof(SpinnerWinnerConstants).GetTypeInfo().Assembly)
                .InheritableFrom<Node>()
                .ExternallyOwned();
            builder.RegisterAssemblyTypes(typeof(SpinnerWinnerConstants).GetTypeInfo().Assembly)
                .InheritableFrom<IController>();
            builder.RegisterAssemblyTypes(typeof(SpinnerWinnerConstants).GetTypeInfo().Assembly)
                .InheritableFrom<IOperation>();

            // One FeatureFactory instance feeds features, scroll plugins, server errors, payment
            // handlers and in-app configuration, so all of them see the same feature list.
            var featureFactory = new FeatureFactory(GetFeatureAssemblies());
            // RegisterInstance without ExternallyOwned hands disposal to the container if
            // FeatureFactory implements IDisposable.
            builder.RegisterInstance(featureFactory).As<IFeatureFactory>();
            // Runs right after the factory exists. The later helpers in this method call
            // GetFeatures on this same factory object.
            RegisterFeatures(featureFactory, builder);
            
            // Needs the factory to read each feature's ScrollPluginType and HrrScrollPluginType.
            RegisterScrollPlugins(featureFactory, builder);

            // One per-scope instance serves as both the event source and the notifier.
            // IGameIconEvents and IGameIconEventsNotifier therefore resolve to the same object
            // within a scope.
            builder.RegisterType<GameIconEvents>().As<IGameIconEvents>()
                .As<IGameIconEventsNotifier>().InstancePerLifetimeScope();

            builder.RegisterType<GamesScrollProvider>().As<IGamesScrollProvider>()
                .InstancePerLifetimeScope();
            // IconController and HighRollerIconController are ExternallyOwned, with a new instance
            // per resolve. ChooseFreeSpinsGameIconController, between them, is container-owned.
            builder.RegisterType<IconController>().ExternallyOwned();
            builder.RegisterType<ChooseFreeSpinsGameIconController>();
            builder.RegisterType<HighRollerIconController>().ExternallyOwned();
            // TileGameIconProvider is exposed only as its own type and created per resolve.
            builder.RegisterType<TileGameIconProvider>();
            builder.RegisterType<TileModelBuilder>().As<ITileModelBuilder>().InstancePerLifetimeScope();
            builder.RegisterType<PopupEvents>().As<IPopupEvents>()
                .InstancePerLifetimeScope();
            // Created per resolve and ExternallyOwned, so the container never disposes an
            // IOperationContext it hands out.
            builder.RegisterType<OperationContext>().As<IOperationContext>().ExternallyOwned();
            builder.RegisterType<GameIconProvider>().As<IGameIconProvider>().InstancePerLifetimeScope();
            builder.RegisterType<ContentCache>().As<IContentCache>().InstancePerLifetimeScope();
            builder.RegisterType<DownloadResourceLoader>().As<IDownloadResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<IconModelCreator>().As<IIconModelCreator>().InstancePerLifetimeScope();
            // GameListHolder is exposed under ILobbyArenaHolder only, not under its own type.
            builder.RegisterType<GameListHolder>().As<ILobbyArenaHolder>().InstancePerLifetimeScope();
            
            // One per-scope holder serves as both IUserInfoHolder and IUserUpdateWatcher, so both
            // interfaces reach the same object.
            builder.RegisterType<UserInfoHolder>()
                .As<IUserInfoHolder>()
                .As<IUserUpdateWatcher>()
                .InstancePerLifetimeScope();

            builder.RegisterType<UnplayedFeaturesHolder>()
                .As<IUnplayedFeaturesHolder>()
                .As<IUnplayedFeaturesHolder>()
                .InstancePerLifetimeScope();
            // A single per-scope instance is both IAuthorizationHolder and ISessionHolder.
            builder.RegisterType<AuthorizationHolder>()
                .As<IAuthorizationHolder>()
                .As<ISessionHolder>()
                .InstancePerLifetimeScope();
            builder.RegisterType<StoredProperties>().As<IStoredProperties>().InstancePerLifetimeScope();
            // IRequestWatcher and IRequestNotifier resolve to the same per-scope RequestWatcher.
            builder.RegisterType<RequestWatcher>().As<IRequestWatcher>()
                .As<IRequestNotifier>().InstancePerLifetimeScope();
            // Client event types registered without a lifetime, here and elsewhere in this method,
            // are created fresh for every consumer.
            builder.RegisterType<CompensationClientEvents>().As<ICompensationClientEvents>();
            builder.RegisterType<ProfileClientEvents>().As<IProfileClientEvents>();
            builder.RegisterType<CampaignSegmentationClientEvents>().As<ICampaignSegmentationClientEvents>();
            // This must run after featureFactory exists, because feature-specific error codes are
            // merged into the map.
            RegisterTypedServerErrors(builder, featureFactory);
            builder.RegisterType<ExceptionHandlerFacade>().As<IExceptionHandlerFacade>().InstancePerLifetimeScope();

            // Синхронизация запросов
            var requestSynchronizationConfig = new RequestSynchronizerConfig(new List<ConditionPair>
            {
                new ConditionPair(new ServiceAddressCondition("slots", "tutorialSpin"), new ServiceAddressCondition("contests", "useBooster")),
                new ConditionPair(new ServiceAddressCondition("slots", "spin"), new ServiceAddressCondition("contests", "useBooster")),
                new ConditionPair(new ServiceAddressCondition("slots", "modularSpin"), new ServiceAddressCondition("contests", "useBooster")),
                new ConditionPair(new ServiceAddressCondition("slots", "spin"), new ServiceAddressCondition("challenge", "rewardChallenge")),
                new ConditionPair(new ServiceAddressCondition("slots", "modularSpin"), new ServiceAddressCondition("challenge", "rewardChallenge")),
                new ConditionPair(new ServiceAddressCondition("slots", "tutorialSpin"), new ServiceAddressCondition("challenge", "rewardChallenge")),
                new ConditionPair(new ServiceAddressCondition("slots", "spin"), new ServiceAddressCondition("challenge", "rewardChallengeTask")),
                new ConditionPair(new ServiceAddressCondition("slots", "modularSpin"), new ServiceAddressCondition("challenge", "rewardChallengeTask")),
                new ConditionPair(new ServiceAddressCondition("slots", "tutorialSpin"), new ServiceAddressCondition("challenge", "rewardChallengeTask")),
                new ConditionPair(new ServiceAddressCondition("slots", "spin"), new ServiceAddressCondition("challenge", "getChallengeConfig")),
                new ConditionPair(new ServiceAddressCondition("slots", "modularSpin"), new ServiceAddressCondition("challenge", "getChallengeConfig")),
                new ConditionPair(new ServiceAddressCondition("slots", "tutorialSpin"), new ServiceAddressCondition("challenge", "getChallengeConfig")),
                new ConditionPair(new ServiceAddressCondition("challenge", "rewardChallengeTask"), new ServiceAddressCondition("challenge", "getChallengeConfig")),
                new ConditionPair(new ServiceAddressCondition("challenge", "rewardChallenge"), new ServiceAddressCondition("challenge", "getChallengeConfig")),
                new ConditionPair(new ServiceAddressCondition("slots", "tutorialSpin"), new ServiceAddressCondition("racetoace", "getRaceStatus")),
                new ConditionPair(new ServiceAddressCondition("slots", "spin"), new ServiceAddressCondition("racetoace", "getRaceStatus")),
                new ConditionPair(new ServiceAddressCondition("slots", "modularSpin"), new ServiceAddressCondition("racetoace", "getRaceStatus")),
                new ConditionPair(new ServiceAddressCondition("authorization", "saveClientProperties"), new ServiceAddressCondition("authorization", "saveClientProperties")),
                new ConditionPair(new ServiceAddressCondition("icedice", "dice"), new ServiceAddressCondition("contests", "getRunningContestByMachine")),
            });
            // The config is a single instance shared by every RequestSynchronizer this container
            // creates.
            builder.RegisterInstance(requestSynchronizationConfig);
            // RegisterInstance without As exposes the instance under the field's declared type,
            // ICommandLineArgs. ExternallyOwned leaves its disposal to whoever created the
            // Bootstrapper.
            builder.RegisterInstance(_commandLineArgs).ExternallyOwned();
            // The RequestSynchronizerConfig built above is the one this class registers. It holds
            // 19 pairs of service and method addresses. Each of spin, modularSpin and tutorialSpin
            // on slots is paired with contests/useBooster, challenge/rewardChallenge,
            // challenge/rewardChallengeTask, challenge/getChallengeConfig and
            // racetoace/getRaceStatus, which makes 15 pairs. Both challenge reward calls pair with
            // getChallengeConfig. authorization/saveClientProperties pairs with itself, and
            // icedice/dice pairs with contests/getRunningContestByMachine.
            builder.RegisterType<RequestSynchronizer>().As<IRequestSynchronizer>().InstancePerLifetimeScope();

            builder.RegisterType<RequestSettings>().As<IRequestSettings>().InstancePerLifetimeScope();
            builder.RegisterType<LobbyService>().As<ILobbyService>().InstancePerLifetimeScope();
            builder.RegisterType<LobbyBonusService>().As<IBonusService>().InstancePerLifetimeScope();
            builder.RegisterType<AuthorizationService>().As<IAuthorizationService>().InstancePerLifetimeScope();
            builder.RegisterType<ContestService>().As<IContestService>().InstancePerLifetimeScope();
            builder.RegisterType<BalanceRefreshService>().As<IBalanceRefreshService>().InstancePerLifetimeScope();
            builder.RegisterType<ShopGiftService>().As<IShopGiftService>().InstancePerLifetimeScope();
            builder.RegisterType<ProfileService>().As<IProfileService>().InstancePerLifetimeScope();
            builder.RegisterType<UserAvatarsHolder>()
                .As<IUserAvatarsHolder>()
                .InstancePerLifetimeScope();
            // HourlyBonusService is one per scope, while its client events are created per
            // resolve.
            builder.RegisterType<HourlyBonusService>().As<IHourlyBonusService>().InstancePerLifetimeScope();
            builder.RegisterType<HourlyBonusClientEvents>().As<IHourlyBonusClientEvents>();
            // Both hourly bonus handlers can be resolved as their own types. The recovery handler
            // is one of the built-in types that RegisterPaymentHandlers lists.
            builder.RegisterType<HourlyBonusPurchaseRecoveryHandler>();
            builder.RegisterType<HourlyBonusPurchaseSuccessHandler>();


            builder.RegisterType<LevelUpClientEvents>().As<ILevelUpClientEvents>();

            // Registers the continues-purchase manager, service and situations facade, plus
            // PurchaseStartMachineActionCreatorListener as itself.
            RegisterContinuesPurchaseServices(builder);

            // Several handler types this method lists, such as VipPurchaseSuccessHandler and
            // PiggyBankSuccessHandler, are registered later in this method. That order works
            // because only the type list is stored and nothing is resolved until after Build.
            RegisterPaymentHandlers(featureFactory, builder);

            // No lifetime is set, so each consumer of IProductCache gets its own cache object
            // rather than one per scope.
            builder.RegisterType<ProductCache>().As<IProductCache>();
            // The USD formatter is the default IPriceFormatter unless a later registration, such
            // as a platform one, replaces it.
            builder.RegisterType<UsdPriceFormatter>().As<IPriceFormatter>();
            // AsSelf only, so this registration does not expose EndFreeSpinsPriceFormatter as
            // IPriceFormatter.
            builder.RegisterType<EndFreeSpinsPriceFormatter>().AsSelf();
            builder.RegisterType<ScopeVariables>().InstancePerLifetimeScope();
            builder.RegisterType<PaymentPageService>().As<IPaymentPageService>().InstancePerLifetimeScope();
            builder.RegisterType<SubscriptionManager>().As<ISubscriptionManager>().InstancePerLifetimeScope();
            builder.RegisterType<SubscriptionClientEvents>().As<ISubscriptionClientEvents>();
            // PaymentPageHelper is created per resolve and is ExternallyOwned.
            builder.RegisterType<PaymentPageHelper>().ExternallyOwned();

            // This helper also registers IViewContextManager per scope. The ViewContextManager
            // registration later in this method comes after it and becomes the default.
            RegisterNetworkResponseHandlers(builder);
            // Needs the factory to append each feature's in-app action configurations after
            // ShareSheetActionConfiguration.
            RegisterInAppHandlers(featureFactory, builder);
            RegisterBannerServices(builder);
            RegisterVipServices(builder);

            builder.RegisterType<DownloadHistory>().As<IDownloadHistory>().InstancePerLifetimeScope();
            builder.RegisterType<MachineDownloadHistory>()
                .As<IMachineDownloadHistory>().InstancePerLifetimeScope();
            builder.RegisterType<UserAvatarProvider>().As<IUserAvatarProvider>().InstancePerLifetimeScope();
            builder.RegisterType<UserAvatarSceneProvider>().As<IUserAvatarSceneProvider>().InstancePerLifetimeScope();
            builder.RegisterType<AvatarCache>().As<IAvatarCache>().InstancePerLifetimeScope();
            builder.RegisterType<CustomAvatarsResourceLoader>()
                .As<ICustomAvatarsResourceLoader>()
                .InstancePerLifetimeScope();
            builder.RegisterType<DeepLinkCreator>().As<IDeepLinkCreator>();
            // GameLauncher is ExternallyOwned and created per resolve, so the container never
            // disposes a launcher.
            builder.RegisterType<GameLauncher>().As<IGameLauncher>().ExternallyOwned();
            builder.RegisterType<MachineManager>().As<IMachineManager>().InstancePerLifetimeScope();
            builder.RegisterType<MachineDownloader>().As<IMachineDownloader>().InstancePerLifetimeScope();
            builder.RegisterType<QueuedDownloadStrategy>().As<IQueuedDownloadStrategy>().InstancePerLifetimeScope();
            builder.RegisterType<NavigationStack>().As<INavigationStack>().InstancePerLifetimeScope();
            // TopPanelHorizontalController gets a new instance for each consumer.
            builder.RegisterType<TopPanelHorizontalController>().As<ITopPanelHorizontalController>();
            builder.RegisterType<CustomLauncherLobbyIntercomController>();
            builder.RegisterType<CustomLauncherInboxIntercomController>();
            builder.RegisterType<TopPanelViewHelper>();
            builder.RegisterType<TopPanelControllerHelper>();
            builder.RegisterType<DownloadHelper>().InstancePerLifetimeScope();
            // DownloadManager, GameNavigator and AppLifetimeEventsHandler are all exposed as
            // IAsyncDisposable, so resolving IEnumerable<IAsyncDisposable> returns all three.
            builder.RegisterType<DownloadManager>().As<Solrivex.Common.Services.IAsyncDisposable>().As<IDownloadManager>().InstancePerLifetimeScope();
            builder.RegisterType<QueuedDownloadManager>().As<IQueuedDownloadManager>().InstancePerLifetimeScope();
            builder.RegisterType<DownloadingTimeMeter>().As<IDownloadingTimeMeter>().InstancePerLifetimeScope();
            // DownloadQueue and DownloadingParams have no lifetime, so each consumer gets its own
            // queue and parameters, while the managers around them are per scope.
            builder.RegisterType<DownloadQueue>().As<Solrivex.Common.Downloading.IDownloadQueue>();
            // One FileDownloader exists per scope, but it is ExternallyOwned, so disposing the
            // scope leaves its disposal to its owner.
            builder.RegisterType<FileDownloader>().InstancePerLifetimeScope().ExternallyOwned();
            builder.RegisterType<DownloadingParams>().As<IDownloadingParams>();
            builder.RegisterType<CurrentDownloadsList>().As<IDownloadsList>().InstancePerLifetimeScope();
            // The game thread environment is taken from the platform at registration time and
            // stays owned by it.
            builder.RegisterInstance(Game.Platform.GameThreadEnvironment).As<IThreadEnvironment>().ExternallyOwned();
            // A single per-scope instance serves balance updating, registration and top buttons.
            builder.RegisterType<BalanceUpdateService>()
                .As<IBalanceUpdater>()
                .As<IBalanceUpdaterRegistrator>()
                .As<ITopButtonsProvider>()
                .InstancePerLifetimeScope();

            // DataRefresher, DataRefresherConfig, RefreshRates and RestoreSpans are each one
            // instance per scope.
            builder.RegisterType<DataRefresher>()
                .As<IDataRefresher>()
                .InstancePerLifetimeScope();

            builder.RegisterType<DataRefresherConfig>()
                .As<IDataRefresherConfig>()
                .InstancePerLifetimeScope();

            // RefreshRates and RestoreSpans can be resolved only as their own types.
            builder.RegisterType<RefreshRates>()
                .AsSelf()
                .InstancePerLifetimeScope();

            builder.RegisterType<RestoreSpans>()
                .AsSelf()
                .InstancePerLifetimeScope();
            // ISlotApiWatcher and ISlotsApiService resolve to the same per-scope SlotService.
            builder.RegisterType<SlotService>()
                .As<ISlotApiWatcher>()
                .As<ISlotsApiService>()
                .InstancePerLifetimeScope();

            builder.RegisterType<SlotFeaturesService>()
                .As<ISlotFeaturesApiService>()
                .InstancePerLifetimeScope();
            builder.RegisterType<GiftService>().As<IGiftService>().InstancePerLifetimeScope();
            
            // XpBoosterInfoHolder is one per scope and exposed only as itself.
            builder.RegisterType<XpBoosterInfoHolder>().InstancePerLifetimeScope();
            builder.RegisterType<GiftHolder>().As<IGiftHolder>().InstancePerLifetimeScope();

            // The fully qualified names select the holder types in the Compensations.Services
            // namespace.
            builder.RegisterType<Solrivex.Features.Compensations.Services.CompensationHolder>()
                .As<Solrivex.Features.Compensations.Services.ICompensationHolder>()
                .InstancePerLifetimeScope();
            builder.RegisterType<CompensationLockConfiguration>()
                .As<ICompensationLockConfiguration>()
                .InstancePerLifetimeScope();
            builder.RegisterType<BonusHolder>().As<IBonusHolder>()
                .InstancePerLifetimeScope();
            // CampaignHolder and CampaignService are separate per-scope objects.
            builder.RegisterType<CampaignHolder>().As<ICampaignHolder>()
                .InstancePerLifetimeScope();
            builder.RegisterType<CampaignService>().As<ICampaignService>().InstancePerLifetimeScope();
            builder.RegisterType<MachineIconResourceLoader>()
                .As<IMachineIconResourceLoader>()
                .InstancePerLifetimeScope();

            // The node is registered only by name, so it is reachable through ResolveNamed and not
            // by its type.
            builder.RegisterInstance(Game.RootNode).Named<Node>("RootNode").ExternallyOwned();
            // GameTimerPulser is exposed under its own type only.
            builder.RegisterInstance(Game.GameTimerPulser).As<GameTimerPulser>().ExternallyOwned();
            // The constructor parameter called rootNode is filled from the named registration.
            // Renaming that parameter drops this binding.
            builder.RegisterType<ViewContextManager>()
                .As<IViewContextManager>()
                .WithParameter(
                    (par, context) => par.Name == "rootNode",
                    (par, context) => context.ResolveNamed<Node>("RootNode")
                );
            builder.RegisterType<ImageLoader>().As<IImageLoader>().InstancePerLifetimeScope();
            // FriendsHolder and FriendsRefresher are separate per-scope objects.
            builder.RegisterType<FriendsHolder>()
                .As<IFriendsHolder>()
                .InstancePerLifetimeScope();
            builder.RegisterType<FriendsRefresher>()
                .As<IFriendsRefresher>()
                .InstancePerLifetimeScope();
            // RegisterPersonalOffers is static and depends only on the builder.
            RegisterPersonalOffers(builder);

            // The four lobby modes are registered as themselves with no lifetime, so each resolve
            // creates a new mode.
            builder.RegisterType<LeaderboardMode>();
            builder.RegisterType<ContestsLeaderboardMode>();
            builder.RegisterType<ContestsMode>();
            builder.RegisterType<ShareSheetMode>();
            builder.RegisterType<RateUsClientEvents>().As<IRateUsClientEvents>();
            // InvitedUsersCache is one per scope and exposed only as itself.
            builder.RegisterType<InvitedUsersCache>().InstancePerLifetimeScope();
            builder.RegisterType<DownloadTaskCreator>().As<IDownloadTaskCreator>().InstancePerLifetimeScope();
            builder.RegisterType<LocalizationInfoProvider>().As<ILocalizationInfoProvider>().InstancePerLifetimeScope();
            builder.RegisterType<LevelUpService>().As<ILevelUpService>().InstancePerLifetimeScope();
            builder.RegisterType<ReBuyFreeSpinsService>().As<IReBuyFreeSpinsService>().InstancePerLifetimeScope();

            // A singleton instance from elsewhere is registered without ExternallyOwned, so
            // disposing the container disposes it if it is IDisposable.
            builder.RegisterInstance(SocialGiftsSource.Instance)
                .As<ISocialGiftSource>()
                .As<IDataIntegrity>();

            builder.RegisterInstance(new GoogleAnalyticsSettings("UA-00000000-0"))
                .As<IGoogleAnalyticsSettings>();
            // No lifetime is set, so each invocation of the analytics Func registered below gets a
            // new stub.
            builder.RegisterType<MicrosoftAnalyticsStub>().As<IMicrosoftAnalytics>();
            // Registers the three analytics services, the Func that lists them, and the wrapper.
            RegisterAnalyticsServices(builder);
            builder.RegisterType<AppDiagnosticTracker>();
            // As<ClientEventsSender> exposes the type as itself, with one sender per scope.
            builder.RegisterType<ClientEventsSender>()
                .As<ClientEventsSender>()
                .InstancePerLifetimeScope();
            builder.RegisterType<ClientEventFormatter>()
                .As<IClientEventFormatter>()
                .InstancePerLifetimeScope();
            builder.RegisterType<ClientEventsTracker>()
                .As<IClientEventsTracker>()
                .InstancePerLifetimeScope();
            builder.RegisterType<ClientEventModelFactory>()
                .As<IClientEventModelFactory>()
                .InstancePerLifetimeScope();
            // The concrete settings type and its interface resolve to the same per-scope instance.
            builder.RegisterType<ClientEventsTrackerSettings>()
                .As<ClientEventsTrackerSettings>()
                .As<IClientEventsTrackerSettings>()
                .InstancePerLifetimeScope();
            builder.RegisterType<EventsUrlStorage>()
                .As<IEventsUrlStorage>()
                .InstancePerLifetimeScope();

            // One per scope but ExternallyOwned, so the events storage is not disposed with the
            // scope.
            builder.RegisterType<EventsStorage>()
                .As<IEventsStorage>()
                .InstancePerLifetimeScope()
                .ExternallyOwned();

            builder.RegisterType<LoginCounterStore>()
                .As<ILoginCounterStore>()
                .InstancePerLifetimeScope();

            // AppStatStore has no As, so it can be resolved only as its own type.
            builder.RegisterType<AppStatStore>()
                .InstancePerLifetimeScope();

            // The storage, processor and tracker for server analytics are three separate per-scope
            // objects.
            builder.RegisterType<ServerAnalyticsStorage>()
                .As<IServerAnalyticsStorage>()
                .InstancePerLifetimeScope();

            builder.RegisterType<ServerAnalyticsProcessor>()
                .As<IServerAnalyticsProcessor>()
                .InstancePerLifetimeScope();

            builder.RegisterType<ServerAnalyticsTracker>()
                .As<IServerAnalyticsTracker>()
                .InstancePerLifetimeScope();

            // A single per-scope ContestManager is both the event source and the notifier, so
            // notifications reach the same subscribers.
            builder.RegisterType<ContestManager>()
                .As<IContestManager>()
                .As<IContestEvents>()
                .As<IContestEventsNotifier>()
                .InstancePerLifetimeScope();

            builder.RegisterType<ContestsSettings>()
                .As<IContestSettings>()
                .InstancePerLifetimeScope();

            builder.RegisterType<ContestRewardManager>()
                .As<IContestRewardManager>()
                .InstancePerLifetimeScope();

            // Fully qualified to the Machines.Contests.Toasts namespace, which the using list also
            // imports.
            builder.RegisterType<Solrivex.Machines.Contests.Toasts.ContestToasts>()
                .As<Solrivex.Machines.Contests.Toasts.IContestToasts>()
                .InstancePerLifetimeScope();

            // The contest and booster client events and the contest booster handler are created
            // per resolve. The handler is also listed in RegisterPaymentHandlers.
            builder.RegisterType<ContestClientEvents>().As<IContestClientEvents>();
            builder.RegisterType<ExperienceBoosterClientEvents>().As<IExperienceBoosterClientEvents>();
            builder.RegisterType<ContestBoostersPurchaseSuccessHandler>();

            // IToastShower and IToastShowerRegistrator resolve to one ToastShower per scope.
            builder.RegisterType<ToastShower>()
                .As<IToastShower>()
                .As<IToastShowerRegistrator>()
                .InstancePerLifetimeScope();

            // One per-scope GameNavigator answers for six services. App state, bet updates,
            // navigation, availability checks and auto-spin checks all reach the same object.
            builder.RegisterType<GameNavigator>()
                .As<Solrivex.Common.Services.IAsyncDisposable>()
                .As<IAppState>()
                .As<IBetsUpdater>()
                .As<IGameNavigator>()
                .As<IGameAvailabilityCheck>()
                .As<IAutoSpinDetermine>()
                .InstancePerLifetimeScope();

            builder.RegisterType<MachineController>()
                .As<IMachineController>()
                .InstancePerLifetimeScope();

            builder.RegisterType<AppSettings>()
                .As<IAppSettings>()
                .InstancePerLifetimeScope();

            builder.RegisterType<MarketingServiceSettings>()
                .As<IMarketingServiceSettings>()
                .InstancePerLifetimeScope();

            // AppPauseResumeAwareTimer is created per resolve and ExternallyOwned, so each
            // consumer gets its own timer and the container leaves its disposal to that consumer.
            builder.RegisterType<AppPauseResumeAwareTimer>().ExternallyOwned();

            builder.RegisterType<ReloginNotificationService>()
                .As<IReloginNotificationService>()
                .InstancePerLifetimeScope();

            builder.RegisterType<ClientProperties>()
                .As<IClientProperties>()
                .InstancePerLifetimeScope();

            builder.RegisterType<ExtendedTooltipQueue>()
                .As<IExtendedTooltipQueue>()
                .InstancePerLifetimeScope();

            // FacebookSettingsManager and SolrivexFacebookSettings are separate per-scope objects.
            builder.RegisterType<FacebookSettingsManager>()
                .As<IFacebookSettingsManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<SolrivexFacebookSettings>().As<IFacebookSettings>().InstancePerLifetimeScope();
            // ISharingManager and ICommonSharingManager resolve to the same per-scope
            // SharingManager.
            builder.RegisterType<SharingManager>().As<ISharingManager>().As<ICommonSharingManager>().InstancePerLifetimeScope();

            // The same per-scope object serves both IPaymentService and ITransactionLifecycle.
            builder.RegisterType<PaymentService>()
                .As<IPaymentService>()
                .As<ITransactionLifecycle>()
                .InstancePerLifetimeScope();

            // Fully qualified to the TurboWins services type. RegisterPaymentHandlers lists this
            // same type last among its built-ins.
            builder.RegisterType<Solrivex.FeaturePlugins.TurboWins.Services.CoinsSuccessHandler>();
            // Open generic registrations close over any type argument at resolve time.
            builder.RegisterGeneric(typeof(PaymentPopupOperation<>)).AsSelf();
            builder.RegisterGeneric(typeof(PaymentPopupController<>)).AsSelf();
            // RegisterType with a Type argument and AsSelf works like RegisterType<T>(), giving a
            // new controller per resolve.
            builder.RegisterType(typeof(BoostersController)).AsSelf();
            builder.RegisterType(typeof(GroupBoostersController)).AsSelf();
            builder.RegisterGeneric(typeof(GiftErrorController<>)).AsSelf();
            builder.RegisterGeneric(typeof(GiftErrorOperation<>)).AsSelf();
            builder.RegisterGeneric(typeof(SafeLoginOperation<>)).AsSelf();
            // Machine video client events are one per scope, unlike most client events here, which
            // are created per resolve.
            builder.RegisterType<MachineVideoClientEvents>().As<IMachineVideoClientEvents>()
                .InstancePerLifetimeScope();
            builder.RegisterType<MegaBonusClientEvents>().As<IMegaBonusClientEvents>();
            builder.RegisterType<MegaBonusPurchaseSuccessHandler>();
            builder.RegisterType<GWheelsClientEvents>().As<IGWheelsClientEvents>();
            // CustomerSupport and SupportParams have no lifetime, so each consumer gets new
            // instances.
            builder.RegisterType<CustomerSupport>()
                .As<ICustomerSupport>();
            builder.RegisterType<SupportParams>()
                .As<ISupportParams>();
            builder.RegisterType<SocialGiftsManager>().As<ISocialGiftManager>().InstancePerLifetimeScope();
            builder.RegisterType<BonusSharer>().As<IBonusSharer>().InstancePerLifetimeScope();
            builder.RegisterType<LocaleHolder>()
                .As<ILocaleHolder>()
                .InstancePerLifetimeScope();
            builder.RegisterType<PatchInfo>().As<IPatchInfo>().InstancePerLifetimeScope();
            builder.RegisterType<SomethingWentWrongHandler>()
                .As<ISomethingWentWrongHandler>()
                .InstancePerLifetimeScope();
            builder.RegisterType<BeSocialClientEvents>().As<IBeSocialClientEvents>();
            // Besides being one of the IAsyncDisposable services, the same per-scope handler
            // answers IAppLifetimeEventsHandler, IAuthState and ILifetimeEventsControl.
            builder.RegisterType<AppLifetimeEventsHandler>()
                .As<Solrivex.Common.Services.IAsyncDisposable>()
                .As<IAppLifetimeEventsHandler>()
                .As<IAuthState>()
                .As<ILifetimeEventsControl>()
                .InstancePerLifetimeScope();
            // IAppResumeWatcher and IAppResumeNotifier resolve to one per-scope AppResumeWatcher.
            builder.RegisterType<AppResumeWatcher>()
                .As<IAppResumeWatcher>()
                .As<IAppResumeNotifier>()
                .InstancePerLifetimeScope();
            builder.RegisterType<InternalCrashBuilder>().As<ICrashModelBuilder>().InstancePerLifetimeScope();
            builder.RegisterType<SilentCrashService>().As<ISilentCrashService>().InstancePerLifetimeScope();
            // The TypedParameter fills any string constructor parameter with this value.
            builder.RegisterType<HockeyAppTraceFormatter>().As<ITraceFormatter>().InstancePerLifetimeScope().WithParameter(new TypedParameter(typeof(string), "solrivex"));
            // The video ads service, the ads in-app service and the ads reward service are three
            // separate per-scope objects.
            builder.RegisterType<VideoAdsService>().As<IVideoAdsService>().InstancePerLifetimeScope();
            builder.RegisterType<AdsInAppService>().As<IAdsInAppService>().InstancePerLifetimeScope();
            builder.RegisterType<AdsRewardService>().As<IAdsRewardService>().InstancePerLifetimeScope();
            builder.RegisterType<LocalRatingClientEvents>().As<ILocalRatingClientEvents>();
            // The piggy bank loader, manager, client events, continue timer and trigger checker
            // are each one per scope. The collectible helper and success handler below are created
            // per resolve.
            builder.RegisterType<PiggyBankResourceLoader>().As<IPiggyBankResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<PiggyBankManager>().As<IPiggyBankManager>().InstancePerLifetimeScope();
            builder.RegisterType<PiggyBankClientEvents>().As<IPiggyBankClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<PiggyBankPurchaseContinueTimer>().As<IPiggyBankPurchaseContinueTimer>()
                .InstancePerLifetimeScope();
            builder.RegisterType<PiggyBankTriggerChecker>().As<IPiggyBankTriggerChecker>().InstancePerLifetimeScope();
            builder.RegisterType<PiggyBankCollectibleHelper>();
            builder.RegisterType<PiggyBankSuccessHandler>();
            // ExperienceBoosterSuccessHandler is listed in RegisterPaymentHandlers and is
            // registered here as its own type.
            builder.RegisterType<ExperienceBoosterSuccessHandler>();
            // DailyDrawResourceLoader is one per scope and exposed only as itself, unlike
            // DailyDrawService and its client events.
            builder.RegisterType<DailyDrawResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<DailyDrawService>().As<IDailyDrawService>().InstancePerLifetimeScope();
            builder.RegisterType<DailyDrawClientEvents>().As<IDailyDrawClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<JackpotManager>().As<IJackpotManager>().InstancePerLifetimeScope();
            builder.RegisterType<ProgressiveJackpotService>().As<IProgressiveJackpotService>().InstancePerLifetimeScope();
            builder.RegisterType<ProgressiveJackpotClientEvents>().As<IProgressiveJackpotClientEvents>();
            // These two loaders are one per scope and can be resolved only by their own types.
            builder.RegisterType<GiftFeedInfoResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<ContinuesPurchaseResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<InboxRewardResourceLoader>()
                .As<IInboxRewardResourceLoader>()
                .InstancePerLifetimeScope();
            // The controller creator is one per scope, while InboxRewardController itself is
            // created per resolve.
            builder.RegisterType<InboxRewardControllerCreator>()
                .As<IInboxRewardControllerCreator>()
                .InstancePerLifetimeScope();
            builder.RegisterType<InboxRewardController>();

            // NotEnoughBalanceResourceLoader and ExternalBonusService can be resolved only as
            // their own types.
            builder.RegisterType<NotEnoughBalanceResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<NotEnoughBalanceCompensationService>().As<INotEnoughBalanceCompensationService>()
                .InstancePerLifetimeScope();
            builder.RegisterType<ExternalBonusService>().InstancePerLifetimeScope();

            // TutorialManager and TutorialManagerLobby are separate registrations, so each scope
            // holds one of each.
            builder.RegisterType<TutorialManager>().As<ITutorialManager>()
                .InstancePerLifetimeScope();
            builder.RegisterType<TutorialManagerLobby>().As<ITutorialManagerLobby>()
                .InstancePerLifetimeScope();

            // ShareSheetService has no lifetime, so each consumer gets its own service.
            builder.RegisterType<ShareSheetService>().As<IShareSheetService>();
            builder.RegisterType<ShareSheetClientEvents>().As<IShareSheetClientEvents>();
            builder.RegisterType<PrivacyService>().As<IPrivacyService>().InstancePerLifetimeScope();
            // InboxCounter is created per resolve.
            builder.RegisterType<InboxCounter>().As<IInboxCounter>();
            // The inbox item controllers from here through the piggy bank ones are created per
            // resolve and exposed only as their own types.
            builder.RegisterType<InboxPersonalOfferViewController>();
            builder.RegisterType<InboxMultiplePersonalOfferViewController>();
            builder.RegisterType<NotComplitedItemViewController>();
            builder.RegisterType<InboxInAppViewController>();
            builder.RegisterType<InboxCompensationViewController>();
            builder.RegisterType<VideoRewardItemViewController>();
            builder.RegisterType<InboxChooseFreeSpinsItemController>();
            builder.RegisterType<InboxPiggyBankController>();
            builder.RegisterType<InboxPiggyBankMoreCoinsController>();
            builder.RegisterType<InboxPiggyBankContinuesPurchaseController>();
            // InboxPiggyBankResourceLoader is exposed only as IInboxResourceLoader, one per scope.
            builder.RegisterType<InboxPiggyBankResourceLoader>().As<IInboxResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<InboxPersonalOfferItemManager>().As<IInboxPersonalOfferItemManager>()
                .InstancePerLifetimeScope();
            builder.RegisterType<InboxViewItemsCreator>().As<IInboxViewItemsCreator>().InstancePerLifetimeScope();
            builder.RegisterType<InboxCollectiblesService>().As<IInboxCollectiblesService>().InstancePerLifetimeScope();

            builder.RegisterType<RequestBatchingService>().As<IRequestBatchingService>().InstancePerLifetimeScope();
            builder.RegisterType<BatchRequestsProvider>().As<IBatchRequestsProvider>().InstancePerLifetimeScope();

            // TurboWinHolder is one per scope and can be resolved only as itself.
            builder.RegisterType<TurboWinHolder>().InstancePerLifetimeScope();

            builder.RegisterType<LoadingScreenManager>().As<ILoadingScreenManager>().InstancePerLifetimeScope();
            builder.RegisterType<LoadingScreenResourceLoader>().As<ILoadingScreenResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<DelayedSpinsRedemptionService>().As<IDelayedSpinsRedemptionService>().InstancePerLifetimeScope();
            // CloseApplicationService is created per resolve.
            builder.RegisterType<CloseApplicationService>().As<ICloseApplicationService>();

            // LaunchParamsClientEvents is exposed under IEventsTrackingClientEvents and not under
            // its own type.
            builder.RegisterType<LaunchParamsClientEvents>().As<IEventsTrackingClientEvents>();

            // LevelupApiService is one per scope here, even though it is outside
            // RegisterApiServices.
            builder.RegisterType<LevelUpChallengeManager>().As<ILevelUpChallengeManager>().InstancePerLifetimeScope();
            builder.RegisterType<LevelupApiService>().InstancePerLifetimeScope();
            // Both level-up challenge handlers are registered only as their own types. The
            // recovery handler is one of the built-in payment handler types.
            builder.RegisterType<LevelUpChallengePurchaseRecoveryHandler>();
            builder.RegisterType<LevelUpChallengePurchaseSuccessHandler>();
            builder.RegisterType<LevelUpChallengeClientEvents>().As<ILevelUpChallengeClientEvents>();

            builder.RegisterType<QualifyingBetService>().As<IQualifyingBetService>().InstancePerLifetimeScope();
            builder.RegisterType<IndicatorCollapseManager>().As<IIndicatorCollapseManager>().InstancePerLifetimeScope();
            builder.RegisterType<PanelTooltipBehaviour>().As<IPanelTooltipBehaviour>().InstancePerLifetimeScope();
            // IndicatorPosApiService is one per scope and exposed only as itself.
            builder.RegisterType<IndicatorPosApiService>().InstancePerLifetimeScope();
            builder.RegisterType<IndicatorsPositionsManager>().As<IIndicatorsPositionsManager>().InstancePerLifetimeScope();
            // IndicatorsPositionsBehaviour and the two dynamic panel helpers are created per
            // resolve.
            builder.RegisterType<IndicatorsPositionsBehaviour>();
            builder.RegisterType<DynamicBalancePanelHelper>();
            builder.RegisterType<DynamicInboxPanelHelper>();
            // EmptyDebugSettingsStore is the default IDebugSettingsStore unless a later
            // registration replaces it.
            builder.RegisterType<EmptyDebugSettingsStore>().As<IDebugSettingsStore>();
            builder.RegisterType<IntercomClientEvents>().As<IIntercomClientEvents>();
            // PopupSkipTimer has no lifetime, so every consumer gets its own timer.
            builder.RegisterType<PopupSkipTimer>().As<IPopupSkipTimer>();
            builder.RegisterType<BalanceIndicatorPresenter>().As<IBalanceIndicatorPresenter>()
                .InstancePerLifetimeScope();

            // These helpers run last in this method. RegisterAutomation replaces the static test
            // suite fields on every call.
            RegisterGlobalProperties(builder);
            RegisterCompetitions(builder);
            RegisterHighRollerRoom(builder);
            RegisterChiliChase(builder);
            RegisterAutomation(builder);
            RegisterBuzzerBooster(builder);
            RegisterHighestWin(builder);
            RegisterFavoriteGames(builder);
            // Returns the same builder that was passed in.
            return builder;
        }

        /// <summary>
        /// Features are discovered only in these assemblies. An override must keep these entries to
        /// keep the shared features.
        /// </summary>
        protected virtual List<Assembly> GetFeatureAssemblies()
        {
            // Returns a new list on each call, so an override can take base.GetFeatureAssemblies()
            // and add entries. InitCommonServices calls it once, when it creates the
            // FeatureFactory.
            return new List<Assembly>
            {
                typeof(IFeature).GetTypeInfo().Assembly,
                typeof(ContestsLeaderboardFeature).GetTypeInfo().Assembly,
                typeof(SpinnerWinnerConstants).GetTypeInfo().Assembly
            };
        }

        private void RegisterGlobalProperties(ContainerBuilder builder)
        {
            // GlobalPropertiesService and GlobalProperties are separate per-scope objects.
            builder.RegisterType<GlobalPropertiesService>()
                .As<IGlobalPropertiesService>()
                .InstancePerLifetimeScope();

            builder.RegisterType<GlobalProperties>()
                .As<IGlobalProperties>()
                .InstancePerLifetimeScope();
        }

        /// <summary>
        /// Registers the attribution instances made in the constructor, plus per-scope event
        /// services and stub services for the hidden browser and Pubfinity interfaces.
        /// </summary>
        private void RegisterAttributionServices(ContainerBuilder builder)
        {
            // InitAttributionOperation is created per resolve.
            builder.RegisterType<InitAttributionOperation>();
            // These instances are not marked ExternallyOwned, so the container disposes them with
            // the root scope if they implement IDisposable.
            builder.RegisterInstance(AttributionSettings).As<IAttributionSettings>();
            builder.RegisterInstance(AttributionService).As<IAttributionService>();

            builder.RegisterType<AttributionEventService>()
                .As<IAttributionEventService>()
                .InstancePerLifetimeScope();

            builder.RegisterType<MetaPixelAttributionEventService>()
                .As<IMetaPixelAttributionEventService>()
                .InstancePerLifetimeScope();

            // Stubs serve these two interfaces. A registration made in InitPlatformServices would
            // become the default instead.
            builder.RegisterType<HiddenBrowserServiceStub>()
                .As<IHiddenBrowserService>()
                .InstancePerLifetimeScope();

            builder.RegisterType<PubfinityServiceStub>()
                .As<IPubfinityService>()
                .InstancePerLifetimeScope();
        }

        /// <summary>
        /// Get-only and assigned in the constructor, so both are set before Initialize and never
        /// change.
        /// </summary>
        public IAttributionSettings AttributionSettings { get; }
        public IAttributionService AttributionService { get; }

        private void RegisterFeatures(FeatureFactory featureFactory, ContainerBuilder builder)
        {
            // Each feature adds its own registrations here. Because later registrations win, a
            // service registered by InitCommonServices after this call replaces a feature's
            // registration of the same service.
            foreach (var featureCfg in featureFactory.GetFeatures())
                featureCfg.RegisterServices(builder);
            // FeatureFactoryFlowInterceptor is added as an IFlowInterceptor with no lifetime, so
            // each resolve creates a new interceptor.
            builder.RegisterType<FeatureFactoryFlowInterceptor>().As<IFlowInterceptor>();
        }

        private static void RegisterPersonalOffers(ContainerBuilder builder)
        {
            // The personal offer manager and lock configuration are one per scope. The client
            // events, helper and icon controller are created per resolve.
            builder.RegisterType<PersonalOfferManager>().As<IPersonalOffersManager>().InstancePerLifetimeScope();
            builder.RegisterType<PersonalOffersClientEvents>().As<IPersonalOffersClientEvents>();
            builder.RegisterType<PersonalOfferHelper>();
            builder.RegisterType<PersonalOfferIconController>();
            builder.RegisterType<PersonalOfferLockConfiguration>().As<IPersonalOfferLockConfiguration>()
                .InstancePerLifetimeScope();
        }

        private static void RegisterScrollPlugins(FeatureFactory featureFactory, ContainerBuilder builder)
        {
            // The seven built-in plugins are ExternallyOwned and created per resolve. Only
            // DailyDrawPlugin and GameIconPlugin enter the default plugin order below; the banner,
            // personal offer and high roller plugins are only made resolvable.
            builder.RegisterType<DailyDrawPlugin>().ExternallyOwned();
            builder.RegisterType<BannerPlugin>().ExternallyOwned();
            builder.RegisterType<HighRollerBannerPlugin>().ExternallyOwned();
            builder.RegisterType<PersonalOfferPlugin>().ExternallyOwned();
            builder.RegisterType<HighRollerPersonalOfferPlugin>().ExternallyOwned();
            builder.RegisterType<GameIconPlugin>().ExternallyOwned();
            builder.RegisterType<HighRollerGameIconPlugin>().ExternallyOwned();

            var defaultPlugins = new List<Type>
            {
                typeof(DailyDrawPlugin),
                typeof(GameIconPlugin)
            };
            // Features without a ScrollPluginType are skipped. Each plugin found is registered so
            // that it can be resolved when TileScrollPluginConfig lists it.
            var featurePlugins = featureFactory.GetFeatures()
                .Where(feature => feature.ScrollPluginType != null)
                .Select(feature => feature.ScrollPluginType)
                .ToList();


            // ExternallyOwned matches the built-in plugins, so the scroll content, not the
            // container, ends their lifetime.
            featurePlugins.DoForEach(plugin => builder.RegisterType(plugin).ExternallyOwned());
            
            // Feature plugins go between the two defaults. For example, features with plugins A
            // and B give [DailyDrawPlugin, A, B, GameIconPlugin]. Index 1 is valid only while
            // defaultPlugins holds at least one entry.
            defaultPlugins.InsertRange(1, featurePlugins);
            // The config instance captures the list as it stands here. Later changes to
            // defaultPlugins do not reach it.
            builder.RegisterInstance(new TileScrollPluginConfig(defaultPlugins));
            // PluginScrollContent serves as the ITileScrollContent. It is created per resolve,
            // with disposal left to its owner.
            builder.RegisterType<PluginScrollContent>().As<ITileScrollContent>().ExternallyOwned();

            // HRR plugins are only registered, not added to TileScrollPluginConfig.
            var hrrPlugins = featureFactory.GetFeatures()
                .Where(feature => feature.HrrScrollPluginType != null)
                .Select(feature => feature.HrrScrollPluginType)
                .ToList();
            hrrPlugins.DoForEach(plugin => builder.RegisterType(plugin).ExternallyOwned());
        }

        private void RegisterCompetitions(ContainerBuilder builder)
        {
            // CompetitionService and CompetitionResourceLoader are one per scope. The client
            // events and icon controller are created per resolve.
            builder.RegisterType<CompetitionService>().As<ICompetitionService>()
                .InstancePerLifetimeScope();
            builder.RegisterType<CompetitionResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<CompetitionClientEvents>().As<ICompetitionClientEvents>();
            builder.RegisterType<CompetitionIconController>();
        }

        /// <summary>
        /// An override that does not call the base method loses all of these registrations.
        /// </summary>
        protected virtual void RegisterApiServices(ContainerBuilder builder)
        {
            // SingleInstance makes one shared instance for the root and every child scope, unlike
            // the per-scope services around it.
            builder.RegisterType<EmptyProviderOfSavedRequestsResponses>()
               .As<IProviderOfSavedRequestsResponses>()
               .SingleInstance();

            // EmptyRequestSaver and EmptyDevelopmentToolsSservice are also single shared
            // instances.
            builder.RegisterType<EmptyRequestSaver>()
                .As<IRequestSaver>()
                .SingleInstance();

            builder.RegisterType<EmptyDevelopmentToolsSservice>()
                .As<IDevelopmentToolsSservice>()
                .SingleInstance();

            // InstancePerDependency gives every consumer its own ApiRequestService.
            builder.RegisterType<ApiRequestService>()
                .InstancePerDependency();

            // The same per-scope instance serves both AuthorizationApiService and BaseApiService.
            builder.RegisterType<AuthorizationApiService>()
                 .As<AuthorizationApiService>()
                 .As<BaseApiService>().InstancePerLifetimeScope();

            // Each API service below is one per scope and can be resolved only as its own type.
            builder.RegisterType<GameApiService>().InstancePerLifetimeScope();
            builder.RegisterType<UserApiService>().InstancePerLifetimeScope();
            builder.RegisterType<BonusApiService>().InstancePerLifetimeScope();
            builder.RegisterType<GiftApiService>().InstancePerLifetimeScope();
            builder.RegisterType<InappApiService>().InstancePerLifetimeScope();
            builder.RegisterType<PushApiService>().InstancePerLifetimeScope();
            builder.RegisterType<ContestsApiService>().InstancePerLifetimeScope();
            builder.RegisterType<CampaignApiService>().InstancePerLifetimeScope();
            builder.RegisterType<PaymentApiService>().InstancePerLifetimeScope();
            builder.RegisterType<PiggyPrizeApiService>().InstancePerLifetimeScope();
            builder.RegisterType<ChallengeApiService>().InstancePerLifetimeScope();
            builder.RegisterType<SlotsApiService>().InstancePerLifetimeScope();
            builder.RegisterType<SlotsfeaturesApiService>().InstancePerLifetimeScope();
            builder.RegisterType<ContributionApiService>().InstancePerLifetimeScope();
            builder.RegisterType<CompetitionApiService>().InstancePerLifetimeScope();
            builder.RegisterType<BatchingApiService>().InstancePerLifetimeScope();
            builder.RegisterType<ChallengeCampaignApiService>().InstancePerLifetimeScope();
            builder.RegisterType<CrmCampaignApiService>().InstancePerLifetimeScope();
            builder.RegisterType<HighestwinApiService>().InstancePerLifetimeScope();
        }

        private void RegisterVipServices(ContainerBuilder builder)
        {
            // VipService has no lifetime, so each consumer gets its own. VipManager is one per
            // scope and serves both IVipManager and IUserTierInfo.
            builder.RegisterType<VipService>().As<IVipService>();
            builder.RegisterType<VipManager>().As<IVipManager>().As<IUserTierInfo>().InstancePerLifetimeScope();
            // VipPurchaseSuccessHandler is the first built-in type that RegisterPaymentHandlers
            // lists.
            builder.RegisterType<VipPurchaseSuccessHandler>();
            builder.RegisterType<VipClientEvents>().As<IVipClientEvents>();
        }

        private void RegisterAnalyticsServices(ContainerBuilder builder)
        {
            // The three analytics services are registered as themselves with no lifetime, so every
            // invocation of the Func below builds them anew.
            builder.RegisterTypes(
                typeof(SolrivexAnalyticsService),
                typeof(MetaPixelAttributionAnalyticsService),
                typeof(AttributionAnalyticsService));

            // The factory returns a Func, so the analytics services are resolved only when the
            // Func is invoked. Each call builds a new list in this fixed order. The captured
            // context is resolved from c because the c passed to a registration delegate is only
            // valid during that resolve call.
            builder.Register<Func<IList<IAnalyticsService>>>(
                    c =>
                    {
                        var context = c.Resolve<IComponentContext>();
                        // The list order is the order analytics services are listed to the
                        // wrapper. IMicrosoftAnalytics must be registered before this Func is
                        // invoked.
                        return () => new List<IAnalyticsService>()
                        {
                            context.Resolve<SolrivexAnalyticsService>(),
                            context.Resolve<MetaPixelAttributionAnalyticsService>(),
                            context.Resolve<AttributionAnalyticsService>(),
                            context.Resolve<IMicrosoftAnalytics>()
                        };
                    });
            // In this class, the wrapper is the only registration under IAnalyticsService, so
            // consumers asking for IAnalyticsService get the wrapper. The Func lists the
            // individual services.
            builder.RegisterType<SolrivexAnalyticsServicesWrapper>()
                .As<IAnalyticsServiceWrapper>()
                .As<IAnalyticsService>()
                .InstancePerLifetimeScope();
        }

        /// <summary>
        /// Builds the ordered handler type list for PaymentHandlerConfiguration. For example, with
        /// two features whose handlers are H1 and null, the list is the eight built-ins followed by
        /// H1.
        /// </summary>
        private void RegisterPaymentHandlers(FeatureFactory featureFactory, ContainerBuilder builder)
        {
            // The query is lazy, so GetFeatures is called when AddRange enumerates it, not here.
            var handlers = featureFactory.GetFeatures()
                .Where(feature => feature.PaymentSuccessHandler != null)
                .Select(feature => feature.PaymentSuccessHandler);

            // Every type listed here is also registered with the container elsewhere in this
            // class, which PaymentHandlerConfiguration needs to resolve them.
            var result = new List<Type>
            {
                    typeof(VipPurchaseSuccessHandler),
                    typeof(MegaBonusPurchaseSuccessHandler),
                    typeof(PiggyBankSuccessHandler),
                    typeof(ExperienceBoosterSuccessHandler),
                    typeof(ContestBoostersPurchaseSuccessHandler),
                    typeof(HourlyBonusPurchaseRecoveryHandler),
                    typeof(LevelUpChallengePurchaseRecoveryHandler),
                    typeof(Solrivex.FeaturePlugins.TurboWins.Services.CoinsSuccessHandler)
            };
            // Feature handlers are appended after the built-in handlers, in GetFeatures order.
            // Features with a null PaymentSuccessHandler contribute nothing.
            result.AddRange(handlers);

            // The configuration receives the finished list, which holds only types. This method
            // does not resolve any handler.
            var paymentHandlerConfiguration = new PaymentHandlerConfiguration(result);
            // Registered under its own type PaymentHandlerConfiguration, with no As, as a shared
            // instance.
            builder.RegisterInstance(paymentHandlerConfiguration);
        }

        /// <summary>
        /// Builds the map from error code to exception type, with built-in codes first and feature
        /// codes applied on top, and registers it as one instance. For example, if a feature
        /// supplies E_NOT_ENOUGH_BALANCE with its own exception type, the map ends up pointing that
        /// code at the feature's type.
        /// </summary>
        private static void RegisterTypedServerErrors(ContainerBuilder builder, FeatureFactory featureFactory)
        {
            // Keys are server error codes mapped to exception types. Several codes can share one
            // exception type.
            var knownServerErrors = new Dictionary<string, Type>
           {
               { "E_SESSION_EXPIRED", typeof(SessionExpiredException) },
               { "E_SOCIAL_NOT_AUTHORIZED", typeof(SocialAuthenticationException) },
               { "E_DIFFERENT_SOCIAL_ID", typeof(DifferentSocialIdException) },
               { "E_SOCIAL_AUTHENTICATION_FAILED", typeof(SocialAuthenticationException) },
               { "E_AUTHORIZATION_KEY_NOT_FOUND", typeof(AuthorizationKeyNotFoundException) },
               { "E_GIFT_ONE_FRIEND_LIMIT", typeof(SendGiftPerFriendLimitException) },
               { "E_PROGRESSIVE_BONUS_PERIOD_NOT_ENDED", typeof(ProgressiveBonusPeriodNotEndedException) },
               { "E_ALREADY_PLAYED_DAILY_BONUS", typeof(AlreadyPlayedDailyBonusException) },
               { "E_SPINS_PER_MINUTE_LIMIT_EXCEEDED", typeof(SpinPerMinuteLimitExceededException) },
               { "E_NOT_ENOUGH_BALANCE", typeof(NotEnoughBalanceException) },
               { "E_PAYMENT_OPTION_UNAVALABLE", typeof(StartPaymentTransactionException) },
               { "E_UNKNOWN_PURCHASE_PLATFORM", typeof(FinishPaymentTransactionException) },
               { "E_TRANSACTION_NOT_FOUND", typeof(FinishPaymentTransactionException) },
               { "E_INCORRECT_PRODUCT", typeof(FinishPaymentTransactionException) },
               { "E_INCORRECT_PURCHASE_DATA", typeof(FinishPaymentTransactionException) },
               { "E_PAYMENT_PAGE_MISSING", typeof(PaymentPageMissingException) },
               { "E_GIFT_NOT_FOUND", typeof(SocialGiftNotFoundException) },
               { "E_GIFT_EXPIRED", typeof(SocialGiftExpiredException) },
               { "E_GIFT_NOT_AUTHORIZED", typeof(SocialGiftNotAuthorizedException) },
               { "E_GIFT_CANNOT_BE_COLLECTED_BY_OWNER", typeof(SocialGiftCantBeCollectedByOwnerException) },
               { "E_GIFT_ALREADY_COLLECTED", typeof(SocialGiftAlreadyCollectedException) },
               { "E_VERIFY_LATER", typeof(VerifyTransactionLaterException) },
               { "E_SOCIAL_BONUS_UNAVAILABLE", typeof(SocialBonusUnavailableException) },
               { "E_CHALLENGE_ALREADY_REWARDED", typeof(ChallengeAlreadyRewardedException) },
               { "E_CHALLENGE_WRONG_DATA", typeof(ChallengeWrongDataException) },
               { "E_CHALLENGE_CONFIG_PROBLEM", typeof(ChallengeConfigProblemException) },
               { "E_CHALLENGE_STEP_HAS_UNCOMPLETED_TASKS", typeof(ChallengeStepHasUncompletedTasksException) },
               { "E_CHALLENGE_SKIP_UNAVAILABLE", typeof(ChallengeSkipUnavailableException) },
               { "E_CHALLENGE_NOT_REWARDED_YET", typeof(ChallengeNotRewardedYetException) },
               { "E_CHALLENGE_HAS_UNCOMPLETED_TASKS", typeof(ChallengeHasUncompletedTasksException) },
               { "E_CHALLENGE_TASK_ALREADY_REWARDED", typeof(ChallengeTaskAlreadyRewardedException) },
               { "E_CHALLENGE_TASK_NOT_COMPLETED", typeof(ChallengeTaskNotCompletedException) },
               { "E_CANT_INCREASE_GOAL", typeof(CantIncreaseContinuesPurchaseGoalException) },
               { "E_NO_CHALLENGE", typeof(NoChallengeException) },
               { "E_INVALID_SEQUENCE_NUMBER", typeof(InvalidSequenceNumberException) },
               { "E_SEGMENTABLE_CONFIG_NOT_FOUND", typeof(SegmentableConfigNotFoundException) },
               { "E_NOT_ACTIVE_SESSION", typeof(NotActiveSessionException) },
               { "E_CHALLENGE_CAMPAIGN_NOT_FOUND", typeof(ChallengeCampaignNotFoundException) },
               { "E_CHALLENGE_ALREADY_IN_PROGRESS", typeof(ChallengeAlreadyInProgressException) },
               { "E_PARLAY_NOT_EXISTS", typeof(ParlayNotExistException) },
               { "E_USER_PROFILE_NAME_CONTAINS_PROHIBITED_WORDS", typeof(ProfileProhibitedWordsException) },
               { "E_USER_PROFILE_INCORRECT_EMAIL_FORMAT", typeof(ProfileIncorrectEmailException) },
               { "E_USER_PROFILE_INCORRECT_NAME_FORMAT", typeof(ProfileIncorrectFormatException) },
               { "E_USER_PROFILE_FULLNAME_IS_EMPTY", typeof(ProfileEmptyFullnameException) },
               { "E_USER_PROFILE_FULLNAME_TOO_LONG", typeof(ProfileNameTooLongException) },
               { "E_USER_PROFILE_NAME_HAVE_TO_CONTAIN_LETTERS", typeof(ProfileEmptyFullnameException) },
               { "E_ANOTHER_FEATURE_IS_ACTIVE", typeof(AnotherFeatureIsActiveException) },
               { "E_GIFT_IS_EXPIRED", typeof(GiftIsExpiredException) },
               { "E_NEED_TO_REREAD_CONFIG", typeof(NeedToRereadException) },
               { "E_ALREADY_HAVE_BOOSTER", typeof(AlreadyHaveBoosterException) },
               { "E_BONUS_UNAVAILABLE", typeof(BonusUnavailableException) },
               { "E_ALBUM_HL_NO_ACTIVE_ALBUM", typeof(SecondAlbumNoActiveAlbumException) },
               { "E_RACE_TO_ACE_RACE_ALREADY_STARTED", typeof(RaceToAceRaceAlreadyStartedException) },
               { "E_RACE_TO_ACE_IS_NOT_ENDED_YET", typeof(RaceToAceRaceNotEndedYetException) },
               { "E_RACE_TO_ACE_UNFINISHED_FS_ON_MACHINE", typeof(RaceToAceRaceUnfinishedFsOnMachineException) }
          };
          // Feature errors are applied through the indexer, so a feature code replaces a built-in
          // mapping with the same key instead of throwing. Among features, the later one in
          // GetFeatures order wins. The collection initializer above calls Add, so a code repeated
          // inside that literal throws ArgumentException when this method runs.
          featureFactory.GetFeatures()
                .SelectMany(feature => feature.KnownServerErrors)
                .DoForEach(errorPair => knownServerErrors[errorPair.Item1] = errorPair.Item2);

            // The map is exposed only as the concrete Dictionary type, so consumers must depend on
            // Dictionary<string, Type>.
            builder.RegisterInstance(knownServerErrors).As<Dictionary<string, Type>>();
        }

        private void RegisterBannerServices(ContainerBuilder builder)
        {
            // BannerManager, BannersResourceLoader and BannerActionLauncher are each one per
            // scope.
            builder.RegisterType<BannerManager>().As<IBannerManager>()
                .InstancePerLifetimeScope();
            builder.RegisterType<BannersResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<BannerActionLauncher>().As<IBannerActionLauncher>()
                .InstancePerLifetimeScope();
        }

        private void RegisterBuzzerBooster(ContainerBuilder builder)
        {
            // The buzzer booster service is one per scope and its client events are created per
            // resolve. The chili chase helper below follows the same split, with an extra
            // per-scope resource loader.
            builder.RegisterType<BuzzerBoosterService>().As<IBuzzerBoosterService>().InstancePerLifetimeScope();
            builder.RegisterType<BuzzerBoosterClientEvents>().As<IBuzzerBoosterClientEvents>();
        }

        private void RegisterChiliChase(ContainerBuilder builder)
        {
            builder.RegisterType<ChiliChaseService>().As<IChiliChaseService>().InstancePerLifetimeScope();
            builder.RegisterType<ChiliChaseResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<ChiliChaseClientEvents>().As<IChiliChaseClientEvents>();
        }

        private void RegisterContinuesPurchaseServices(ContainerBuilder builder)
        {
            // PurchaseStartMachineActionCreatorListener is created per resolve. The manager,
            // service and situations facade are one per scope.
            builder.RegisterType<PurchaseStartMachineActionCreatorListener>();
            builder.RegisterType<ContinuesPurchaseManager>().As<IContinuesPurchaseManager>()
                .InstancePerLifetimeScope();
            builder.RegisterType<ContinuesPurchaseService>().As<IContinuesPurchaseService>()
                .InstancePerLifetimeScope();
            // ContinuesPurchaseSituationsFacade is the IPaymentSituationsFacade unless a later
            // registration replaces it.
            builder.RegisterType<ContinuesPurchaseSituationsFacade>().As<IPaymentSituationsFacade>()
                .InstancePerLifetimeScope();
        }

        /// <summary>
        /// Builds InAppConfig with ShareSheetActionConfiguration first, followed by feature
        /// configurations in GetFeatures order, and registers the in-app managers and loaders. For
        /// example, features offering [A] and [B, C] give [ShareSheetActionConfiguration, A, B, C].
        /// </summary>
        private void RegisterInAppHandlers(FeatureFactory featureFactory, ContainerBuilder builder)
        {
            // InAppConfiguration is one per scope, while ShareSheetActionConfiguration is created
            // per resolve as its own type.
            builder.RegisterType<InAppConfiguration>().As<IInAppConfiguration>().InstancePerLifetimeScope();
            builder.RegisterType<ShareSheetActionConfiguration>();

            var result = new List<Type>
            {
                typeof(ShareSheetActionConfiguration),
            };
            // Features whose InAppActionConfigurations is null are skipped, so SelectMany never
            // receives a null sequence.
            result.AddRange(featureFactory.GetFeatures()
                .Where(feature => feature.InAppActionConfigurations != null)
                .SelectMany(feature => feature.InAppActionConfigurations));

            // InAppConfig is registered under its own type and holds the list built above as its
            // ActionConfigurations.
            builder.RegisterInstance(new InAppConfig()
            {
                ActionConfigurations = result
            });

            // These are registered as themselves only, because no As call is given.
            builder.RegisterGeneric(typeof(ShowInAppOperation<>));
            builder.RegisterGeneric(typeof(InAppController<>));

            builder.RegisterType<InAppManager>().As<IInAppManager>().InstancePerLifetimeScope();
            builder.RegisterType<InAppSceneResourceLoader>().As<ISceneInAppResourceLoader>().InstancePerLifetimeScope();
            // This is a separate registration from the line above, so each interface gets its own
            // InAppSceneResourceLoader instance per scope.
            builder.RegisterType<InAppSceneResourceLoader>().As<IBrowserInAppLoader>().InstancePerLifetimeScope();
            builder.RegisterType<BrowserInAppCreator>().As<IBrowserInAppCreator>().InstancePerLifetimeScope();
            // InAppResourceLoader and BrowserInAppResourceLoader are different types from
            // InAppSceneResourceLoader. The browser loader can be resolved only as itself.
            builder.RegisterType<InAppResourceLoader>().As<IInAppResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<InAppMessageManager>().As<IInAppMessageManager>().InstancePerLifetimeScope();
            builder.RegisterType<BrowserInAppResourceLoader>().InstancePerLifetimeScope();

            // InboxClientEvents is one per scope.
            builder.RegisterType<InboxClientEvents>().As<IInboxClientEvents>().InstancePerLifetimeScope();
        }
        
        /// <summary>
        /// ActionTypes is keyed by each action's TypeName, taken from the Bootstrapper,
        /// ChallengeConstants and SpinnerWinnerConstants assemblies and then from the platform
        /// list. ToDictionary throws ArgumentException when two actions share a TypeName, so a
        /// platform action that reuses a shared name stops Initialize before Build. A null TypeName
        /// throws ArgumentNullException.
        /// </summary>
        private void RegisterFlowServices(ContainerBuilder builder)
        {
            // ToList runs the platform query once, so the same tuples feed both ActionTypes and
            // the registration below.
            var flowActions = GetPlatformActions().ToList();

            // TypeBuilders maps one action type name to its builder. ActionTypes maps each
            // attribute TypeName to its implementing type.
            builder.RegisterInstance(new FlowActionBuilderConfiguration
            {
                TypeBuilders = new Dictionary<string, Type>
                {
                    { "LogPoTrigger", typeof(LogPoTriggerActionBuilder) }
                },
                ActionTypes = GetFlowActions(typeof(Bootstrapper).GetTypeInfo().Assembly)
                    .Concat(GetFlowActions(typeof(ChallengeConstants).GetTypeInfo().Assembly))
                    .Concat(GetFlowActions(typeof(SpinnerWinnerConstants).GetTypeInfo().Assembly))
                    .Concat(flowActions)
                    .ToDictionary(tuple => tuple.Item2.TypeName, tuple => tuple.Item1.AsType())
            }).As<FlowActionBuilderConfiguration>();

            // The interaction rules, facade, background worker, builder options manager,
            // aggregated builder and coordinator are each one per scope.
            builder.RegisterType<FlowInteractionRules>().As<IFlowInteractionRules>().InstancePerLifetimeScope();
            builder.RegisterType<FlowFacade>().As<IFlowFacade>().InstancePerLifetimeScope();
            builder.RegisterType<BackgroundWorker>().AsSelf().InstancePerLifetimeScope();
            builder.RegisterType<FlowBuilderOptionsManager>().As<IFlowBuilderOptionsManager>()
                .InstancePerLifetimeScope();
            builder.RegisterType<AggregatedFlowBuilder>().As<IFlowBuilder>().InstancePerLifetimeScope();
            // FlowCoordinator and IFlowCoordinator resolve to the same per-scope object.
            builder.RegisterType<FlowCoordinator>().AsSelf().As<IFlowCoordinator>()
                .InstancePerLifetimeScope();
            // Platform actions are registered by type here, since the assembly scans below cover
            // only the three shared assemblies.
            builder.RegisterTypes(flowActions.Select(action => action.Item1.AsType()).ToArray());
            // These scans cover the LobbyController, ChallengeConstants and SpinnerWinnerConstants
            // assemblies, for both flow actions and action builders.
            builder.RegisterAssemblyTypes(typeof(LobbyController).GetTypeInfo().Assembly)
                .InheritableFrom<IFlowAction>();
            builder.RegisterAssemblyTypes(typeof(ChallengeConstants).GetTypeInfo().Assembly)
                .InheritableFrom<IFlowAction>();
            builder.RegisterAssemblyTypes(typeof(LobbyController).GetTypeInfo().Assembly)
                .InheritableFrom<IFlowActionBuilder>();
            builder.RegisterAssemblyTypes(typeof(ChallengeConstants).GetTypeInfo().Assembly)
                .InheritableFrom<IFlowActionBuilder>();
            builder.RegisterAssemblyTypes(typeof(SpinnerWinnerConstants).GetTypeInfo().Assembly)
                .InheritableFrom<IFlowAction>();
            builder.RegisterAssemblyTypes(typeof(SpinnerWinnerConstants).GetTypeInfo().Assembly)
                .InheritableFrom<IFlowActionBuilder>();
            // FlowLauncher and FlowActionBuilder have no lifetime. FlowActionBuilder is registered
            // after the scans, so it is the default when a single IFlowActionBuilder is resolved.
            builder.RegisterType<FlowLauncher>().As<IFlowLauncher>();
            builder.RegisterType<FlowActionBuilder>().As<IFlowActionBuilder>();
            // Placed after the scans, this per-scope registration is the default for
            // InitPaymentsAction.
            builder.RegisterType<InitPaymentsAction>().InstancePerLifetimeScope();
        }

        /// <summary>
        /// Platforms override this to add their own flow actions. The default adds none.
        /// </summary>
        protected virtual IEnumerable<Tuple<TypeInfo, FlowActionAttribute>> GetPlatformActions()
        {
            // A new empty list, so RegisterFlowServices adds no platform actions unless a subclass
            // overrides this.
            return new List<Tuple<TypeInfo, FlowActionAttribute>>();
        }

        /// <summary>
        /// Lazy: the assembly's types are filtered only when the caller enumerates the result,
        /// which RegisterFlowServices does once through ToDictionary.
        /// </summary>
        protected IEnumerable<Tuple<TypeInfo, FlowActionAttribute>> GetFlowActions(Assembly assembly)
        {
            // Only types that directly list IFlowAction among their implemented interfaces and
            // carry FlowActionAttribute are kept. An IFlowAction without the attribute is silently
            // left out of ActionTypes.
            return assembly.DefinedTypes
                .Where(ti => ti.ImplementedInterfaces.Contains(typeof(IFlowAction)))
                .Select(ti =>
                    new Tuple<TypeInfo, FlowActionAttribute>(ti, ti.GetCustomAttribute<FlowActionAttribute>()))
                .Where(tuple => tuple.Item2 != null);
        }

        /// <summary>
        /// HighRollerRoomMode is created per resolve. The API service, manager, holder, client
        /// events and unlock toast handler are each one per scope.
        /// </summary>
        private static void RegisterHighRollerRoom(ContainerBuilder builder)
        {
            builder.RegisterType<HighRollerRoomMode>();
            builder.RegisterType<HighrollerApiService>().InstancePerLifetimeScope();
            builder.RegisterType<HighRollerManager>().As<IHighRollerManager>().InstancePerLifetimeScope();
            builder.RegisterType<HighRollerHolder>().As<IHighRollerHolder>().InstancePerLifetimeScope();
            builder.RegisterType<HighRollerClientEvents>().As<IHighRollerClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<HighRollerRoomUnlockToastHandler>().As<IHighRollerRoomUnlockToastHandler>().InstancePerLifetimeScope();
        }

        private static void RegisterHighestWin(ContainerBuilder builder)
        {
            // HighestWinManager and its resource loader are each one per scope.
            builder.RegisterType<HighestWinManager>().As<IHighestWinManager>().InstancePerLifetimeScope();
            builder.RegisterType<HighestWinResourceLoader>().InstancePerLifetimeScope();
        }

        private static void RegisterFavoriteGames(ContainerBuilder builder)
        {
            builder.RegisterType<FavoriteGamesService>().As<IFavoriteGamesService>().InstancePerLifetimeScope();
        }

        /// <summary>
        /// Registers the error popups along with the in-app service, several resource loaders, the
        /// view and operation contexts, and the not-enough-balance handler.
        /// </summary>
        private static void RegisterNetworkResponseHandlers(ContainerBuilder builder)
        {
            // The error popups have no lifetime, so each request builds a new one.
            // NotActiveSessionPopup is the exception, with one per scope.
            builder.RegisterType<NoInternetPopup>().As<INoInternetPopup>();
            builder.RegisterType<ServerErrorPopup>().As<IServerErrorPopup>();
            builder.RegisterType<NotActiveSessionPopup>().As<INotActiveSessionPopup>()
                .InstancePerLifetimeScope();
            builder.RegisterType<SpinsPerMinuteLimitExceededErrorPopup>()
                .As<ISpinsPerMinuteLimitExceededErrorPopup>();
            builder.RegisterType<FacebookErrorPopup>().As<IFacebookErrorPopup>();
            builder.RegisterType<DifferentSocialIdErrorPopup>().As<IDifferentSocialIdErrorPopup>();
            builder.RegisterType<InAppService>().As<IInAppService>().InstancePerLifetimeScope();
            builder.RegisterType<CompensationResourceLoader>()
                .As<ICompensationResourceLoader>()
                .InstancePerLifetimeScope();
            builder.RegisterType<DefaultCompensationItemSceneLoader>();
            builder.RegisterType<PaymentPageResourceLoader>()
                .As<IPaymentPageResourceLoader>()
                .InstancePerLifetimeScope();
            builder.RegisterType<PersonalOfferResourceLoader>()
                .As<IPersonalOfferResourceLoader>()
                .InstancePerLifetimeScope();
            builder.RegisterType<ChooseFreeSpinsResourceLoader>()
                .As<IChooseFreeSpinsResourceLoader>()
                .InstancePerLifetimeScope();
            // This per-scope registration is not the default. The ViewContextManager registration
            // with the rootNode parameter comes later in InitCommonServices and wins for
            // IViewContextManager.
            builder.RegisterType<ViewContextManager>().As<IViewContextManager>().InstancePerLifetimeScope();
            builder.RegisterType<OperationContextFactory>().As<IOperationContextFactory>().InstancePerLifetimeScope();
            // ViewContext is created per resolve and is ExternallyOwned.
            builder.RegisterType<ViewContext>().As<IViewContext>().ExternallyOwned();
            builder.RegisterType<NotEnoughBalanceHandler>().As<INotEnoughBalanceHandler>();
            builder.RegisterType<ScrollIconDownloader>();
        }

        /// <summary>
        /// Static, so it touches only the static fields. It runs once per InitCommonServices call.
        /// </summary>
        private static void RegisterAutomation(ContainerBuilder builder)
        {
            // A new pair is created on each call. Scopes built earlier keep the instances they
            // were given.
            _testSuiteService = new EmptyTestSuiteService();
            _testSuiteRunner = new EmptyTestSuiteRunner();
            // These instances are not ExternallyOwned, so disposing a container disposes the pair
            // it holds if they implement IDisposable.
            builder.RegisterInstance(_testSuiteService).As<ITestSuiteService>();
            builder.RegisterInstance(_testSuiteRunner).As<ITestSuiteRunner>();
        }

        /// <summary>
        /// Disposing the scope disposes every component it owns. The ExternallyOwned components are
        /// left to their owners.
        /// </summary>
        public virtual void Dispose()
        {
            // Scope is null until Initialize has built the container, so Dispose before Initialize
            // does nothing.
            Scope?.Dispose();
        }
    }
}
