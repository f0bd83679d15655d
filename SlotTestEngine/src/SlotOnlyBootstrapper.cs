namespace SlotTestEngine
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Autofac;
    using Facebook.Common;
    using Pulse;
    using Pulse.Scene;
    using SlotTestEngine.stubs;
    using Solrivex.Common;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Downloading;
    using Solrivex.Common.ExecutionWrappers;
    using Solrivex.Common.FileSystem;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Notifications;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Payments;
    using Solrivex.Common.Resources;
    using Solrivex.Common.Services;
    using Solrivex.Common.Social;
    using Solrivex.Common.View;
    using Solrivex.Features.BeSocial.ClientEvents;
    using Solrivex.Features.CelebrateWithFriends;
    using Solrivex.Features.Challenges;
    using Solrivex.Features.Challenges.TreasureBox;
    using Solrivex.Features.Common;
    using Solrivex.Features.Common.UI;
    using Solrivex.Features.FeatureSystem;
    using Solrivex.Features.Jackpot;
    using Solrivex.Features.Jackpot.ClientEvents;
    using Solrivex.Features.NotEnoughBalance.Services;
    using Solrivex.Features.PaymentSituations.Services;
    using Solrivex.Features.SomethingWentWrong;
    using Solrivex.Features.Toasts;
    using Solrivex.Features.Triggers.Services;
    using Solrivex.Features.Tutorial;
    using Solrivex.Lobby.Lobby.ReBuyFreeSpin;
    using Solrivex.Lobby.Services;
    using Solrivex.Machines;
    using Solrivex.Network;
    using Solrivex.Network.Api;

    /// <summary>
    /// Builds the container of the slot simulator: one machine runs on its own, its slots service
    /// answers from the predefined recording (PredefinedSlotApiServiceCreator) and the lobby's
    /// services are replaced by the test stand-ins of this assembly. A platform adds its own
    /// services in InitPlatformServices.
    /// </summary>
    public class SlotOnlyBootstrapper : IDisposable
    {
        private readonly IDeviceFileSystem _deviceFileSystem;
        private readonly ILocalFileSystem _localFileSystem;
        private readonly ILaunchOptionsStore _launchOptionsStore;
        private readonly ITestExitManager _exitManager;
        private readonly int _gameId;
        private readonly AdvertisingManager _advertisingManager;
        private readonly string _packageName;

        public SlotOnlyBootstrapper(
            IDeviceFileSystem deviceFileSystem,
            ILocalFileSystem localFileSystem,
            ILaunchOptionsStore launchOptionsStore,
            ITestExitManager exitManager,
            int gameId,
            AdvertisingManager advertisingManager,
            string packageName)
        {
            _deviceFileSystem = deviceFileSystem;
            _localFileSystem = localFileSystem;
            _launchOptionsStore = launchOptionsStore;
            _exitManager = exitManager;
            _gameId = gameId;
            _advertisingManager = advertisingManager;
            _packageName = packageName;
        }

        public SlotGame Game { get; private set; }
        public ILifetimeScope Scope { get; set; }
        public bool Initialized { get; private set; }

        /// <summary>
        /// The slot's services are registered first and the platform's last: in Autofac the last
        /// registration of a service is its default, so a platform replaces any of them.
        /// </summary>
        public void Initialize(SlotGame game)
        {
            Game = game;
            ContainerBuilder builder = InitCommonServices(new ContainerBuilder());
            builder = InitPlatformServices(builder);
            Scope = builder.Build();
            Initialized = true;
        }

        /// <summary>
        /// A platform adds its services here, after calling the base, and returns the builder to
        /// build. The base registers the defaults a platform may replace.
        /// </summary>
        protected virtual ContainerBuilder InitPlatformServices(ContainerBuilder builder)
        {
            builder.RegisterInstance(_exitManager).As<ITestExitManager>().ExternallyOwned();
            builder.RegisterType<EmptyRequestSaver>().As<IRequestSaver>().SingleInstance();
            return builder;
        }

        public ContainerBuilder InitCommonServices(ContainerBuilder builder)
        {
            // The game is read when it is resolved, so the container can be built before the
            // game has finished its own construction. The game outlives the container.
            builder.Register(c => Game)
                .AsSelf()
                .As<Pulse.Game>()
                .As<Solrivex.Lobby.Common.ISolrivexGame>()
                .As<Solrivex.Features.Common.IContextHolder>()
                .As<Solrivex.Lobby.Lobby.IAppPauseResumeEvents>()
                .As<IDisplayConfigurationGame>()
                .ExternallyOwned();
            // Restarting the app is not what a simulator run does; the relauncher ignores it.
            builder.RegisterType<SlotGameRelauncher>().As<IGameRelauncher>();
            builder.Register(c => Game.RootNode).Named<Node>("RootNode").ExternallyOwned();
            builder.Register(c => Game.Platform.GameThreadEnvironment).As<IThreadEnvironment>().ExternallyOwned();
            builder.Register(c => Game.CoordinateSystemInfoProvider).As<ICoordinateSystemInfoProvider>().ExternallyOwned();
            builder.Register(c => Game.DisplayConfiguration).As<IDisplayConfiguration>().ExternallyOwned();

            builder.RegisterInstance(_deviceFileSystem).As<IDeviceFileSystem>().ExternallyOwned();
            builder.RegisterInstance(_localFileSystem).As<ILocalFileSystem>().ExternallyOwned();
            builder.RegisterInstance(_launchOptionsStore).As<ILaunchOptionsStore>().ExternallyOwned();
            builder.RegisterInstance(_advertisingManager).AsSelf().ExternallyOwned();
            builder.RegisterType<FileSystemLock>().As<IFileSystemLock>().SingleInstance();
            builder.RegisterType<SettingsManager>().As<ISettingsManager>().SingleInstance();
            builder.RegisterType<JsonSerializer>().AsSelf().As<ISerializer>().SingleInstance();

            // One service answers every slots call from the recording and keeps the balance; the
            // game operation reads it through all three interfaces, so they share the instance.
            builder.Register(c => (services.PredefinedSlotApiService)PredefinedSlotApiServiceCreator.Create(Game, _localFileSystem,
                    _exitManager, _gameId, new SlotProcessorsContainer(), _advertisingManager, _packageName))
                .As<ISlotsApiService>()
                .As<IPredefinedSlotApiService>()
                .As<IPredefinedTechnicalData>()
                .SingleInstance();

            RegisterEngineServices(builder);
            RegisterGameServices(builder);
            RegisterTestServices(builder);

            // Operations, controllers and views are resolved by type, from this assembly, the
            // machines' one and the features' one (the machine's unplayed features, the shop).
            foreach (var assembly in new[] { typeof(SlotOnlyBootstrapper).GetTypeInfo().Assembly, typeof(GameOperation).GetTypeInfo().Assembly, typeof(ChallengeConstants).GetTypeInfo().Assembly })
            {
                builder.RegisterAssemblyTypes(assembly).ShouldInheritableFrom<Node>().ExternallyOwned();
                builder.RegisterAssemblyTypes(assembly).ShouldInheritableFrom<IController>();
                builder.RegisterAssemblyTypes(assembly).ShouldInheritableFrom<IOperation>();
            }
            // The game operation registers itself in the holder; the services of its machine that
            // take the operation get the one that runs (this replaces the scan's registration).
            builder.RegisterType<GameOperationHolder>().InstancePerLifetimeScope();
            builder.Register(c => c.Resolve<GameOperationHolder>().GetCurrentOperation()).As<GameOperation>().ExternallyOwned();

            return builder;
        }

        private static void RegisterEngineServices(ContainerBuilder builder)
        {
            // ExternallyOwned: the game disposes its resource manager itself.
            builder.RegisterType<ResourceManager>().As<IResourceManager>().InstancePerLifetimeScope().ExternallyOwned();
            builder.RegisterType<ZipChecker>().As<IZipChecker>();
            builder.RegisterType<ViewContextManager>()
                .As<IViewContextManager>()
                .WithParameter(
                    (par, context) => par.Name == "rootNode",
                    (par, context) => context.ResolveNamed<Node>("RootNode"))
                .InstancePerLifetimeScope();
            builder.RegisterType<ViewContext>().As<IViewContext>().ExternallyOwned();
            builder.RegisterType<OperationContextFactory>().As<IOperationContextFactory>().InstancePerLifetimeScope();
            builder.RegisterType<OperationContext>().As<IOperationContext>().ExternallyOwned();
            // Every operation runs through the execution wrappers; the simulator's are the engine's own
            // (the popup events), the lobby's feature wrappers are not here.
            builder.RegisterType<ExecutionWrapperLauncher>().As<IExecutionWrapper>().InstancePerLifetimeScope();
            builder.RegisterType<PopupEventsExecutionWrapper>().InstancePerLifetimeScope();
            builder.RegisterType<NavigationStack>().As<INavigationStack>().InstancePerLifetimeScope();
            builder.RegisterType<ControllerFactory>().As<IControllerFactory>().InstancePerLifetimeScope();
            builder.RegisterType<ControllerRegistry>().As<IControllerRegistry>().InstancePerLifetimeScope();
            builder.RegisterType<ViewFactory>().As<IViewFactory>().InstancePerLifetimeScope();
            builder.RegisterType<ViewConfiguration>().As<IViewConfiguration>().InstancePerLifetimeScope();
            builder.RegisterType<PopupEvents>().As<IPopupEvents>().InstancePerLifetimeScope();
            // A machine's own service container comes from here (BaseSlotGame's constructor).
            builder.RegisterType<Solrivex.Machines.Slots.ServiceContainerProvider>()
                .As<reelengine.pcl.DefaultGame.IServiceContainerProvider>()
                .InstancePerLifetimeScope();
        }

        /// <summary>
        /// The program's own classes for the services that the game operation and its machine
        /// take, where they do their job in the simulator too: the machine is launched and its
        /// bundled content found as in the game (the machine downloader, which the machine manager
        /// and the navigator take, answers for machines that are not bundled), client properties
        /// stay empty, the development tools are the empty ones and the machine runs in landscape.
        /// The machine's lobby facade takes the toasts, the bonus sharing (the sharing manager, with
        /// the app settings, no notifications and the platform's Facebook; sharing stays off, as
        /// client properties are empty) and the features, of which the simulator holds none.
        /// </summary>
        private static void RegisterGameServices(ContainerBuilder builder)
        {
            builder.RegisterType<GameLauncher>().As<IGameLauncher>().ExternallyOwned();
            builder.RegisterType<MachineManager>().As<IMachineManager>().InstancePerLifetimeScope();
            builder.RegisterType<PatchInfo>().As<IPatchInfo>().InstancePerLifetimeScope();
            builder.RegisterType<MachineDownloader>().As<IMachineDownloader>().InstancePerLifetimeScope();
            builder.RegisterType<MachineDownloadHistory>().As<IMachineDownloadHistory>().InstancePerLifetimeScope();
            builder.RegisterType<QueuedDownloadManager>().As<IQueuedDownloadManager>().InstancePerLifetimeScope();
            builder.RegisterType<QueuedDownloadStrategy>().As<IQueuedDownloadStrategy>().InstancePerLifetimeScope();
            builder.RegisterType<DownloadManager>().As<IDownloadManager>().InstancePerLifetimeScope();
            builder.RegisterType<FileDownloader>().InstancePerLifetimeScope().ExternallyOwned();
            builder.RegisterType<DownloadingParams>().As<IDownloadingParams>();
            builder.RegisterType<CurrentDownloadsList>().As<IDownloadsList>().InstancePerLifetimeScope();
            builder.RegisterType<DownloadingTimeMeter>().As<IDownloadingTimeMeter>().InstancePerLifetimeScope();
            builder.RegisterType<GameListHolder>().As<ILobbyArenaHolder>().InstancePerLifetimeScope();
            builder.RegisterType<UserInfoHolder>().As<IUserInfoHolder>().InstancePerLifetimeScope();
            builder.RegisterType<BalanceUpdateService>()
                .As<IBalanceUpdater>()
                .As<IBalanceUpdaterRegistrator>()
                .As<ITopButtonsProvider>()
                .InstancePerLifetimeScope();
            builder.RegisterType<TreasureBox>().As<ITreasureBox>().InstancePerLifetimeScope();
            builder.RegisterType<SomethingWentWrongHandler>().As<ISomethingWentWrongHandler>().InstancePerLifetimeScope();
            builder.RegisterType<ClientProperties>().As<IClientProperties>().InstancePerLifetimeScope();
            builder.RegisterType<ReBuyFreeSpinsService>().As<IReBuyFreeSpinsService>().InstancePerLifetimeScope();
            // No lobby feature handles a purchase here: the list of success handlers is empty.
            builder.RegisterInstance(new PaymentHandlerConfiguration(new List<Type>()));
            builder.RegisterType<PaymentSituationsFacade>().As<IPaymentSituationsFacade>().InstancePerLifetimeScope();
            builder.RegisterType<TutorialManager>().As<ITutorialManager>().InstancePerLifetimeScope();
            builder.RegisterType<EmptyDevelopmentToolsSservice>().As<IDevelopmentToolsSservice>().SingleInstance();
            builder.RegisterType<EmptyOrientationConfiguration>().As<IOrientationConfiguration>().InstancePerLifetimeScope();
            builder.RegisterType<UnplayedFeaturesHolder>().As<IUnplayedFeaturesHolder>().InstancePerLifetimeScope();
            builder.RegisterType<ToastShower>().As<IToastShower>().As<IToastShowerRegistrator>().InstancePerLifetimeScope();
            builder.RegisterType<BonusSharer>().As<IBonusSharer>().InstancePerLifetimeScope();
            builder.RegisterType<SharingManager>().As<ISharingManager>().As<ICommonSharingManager>().InstancePerLifetimeScope();
            builder.RegisterType<DeepLinkCreator>().As<IDeepLinkCreator>();
            builder.RegisterType<AppSettings>().As<IAppSettings>().InstancePerLifetimeScope();
            builder.RegisterType<NotificationServiceStub>().As<INotificationsService>().InstancePerLifetimeScope();
            builder.RegisterType<FacebookSettingsManager>().As<IFacebookSettingsManager>().InstancePerLifetimeScope();
            builder.RegisterType<SolrivexFacebookSettings>().As<IFacebookSettings>().InstancePerLifetimeScope();
            builder.RegisterInstance(new FeatureFactory(new List<Assembly>())).As<IFeatureFactory>();
        }

        /// <summary>
        /// The stand-ins of the lobby's services: nothing here talks to the server.
        /// </summary>
        private static void RegisterTestServices(ContainerBuilder builder)
        {
            builder.RegisterType<SolrivexTestGameAnalyticsService>().As<IAnalyticsService>().InstancePerLifetimeScope();
            builder.RegisterType<TestBalanceRefreshService>().As<IBalanceRefreshService>().InstancePerLifetimeScope();
            builder.RegisterType<TestLevelUpService>().As<IUnlockMachinesService>().As<ILevelUpService>().InstancePerLifetimeScope();
            builder.RegisterType<TestFlowFacade>().As<IFlowFacade>().InstancePerLifetimeScope();
            builder.RegisterType<TestFbLogger>().As<IFbLogger>().InstancePerLifetimeScope();
            builder.RegisterType<TestSilentCrashService>().As<ISilentCrashService>().InstancePerLifetimeScope();
            builder.RegisterType<TestNotActiveSessionPopup>().As<INotActiveSessionPopup>().InstancePerLifetimeScope();
            builder.RegisterType<TestSpinsPerMinuteLimitExceededErrorPopup>().As<ISpinsPerMinuteLimitExceededErrorPopup>();
            builder.RegisterType<TestNotEnoughBalanceHandler>().As<INotEnoughBalanceHandler>();
            builder.RegisterType<TestPaymentService>().As<ITestPaymentService>().As<IPaymentService>().InstancePerLifetimeScope();
            builder.RegisterType<TestSolrivexGameNavigator>().As<IGameNavigator>().As<IAppState>().InstancePerLifetimeScope();
            builder.RegisterType<TestCelebrateWithFriendsService>().As<ICelebrateWithFriendsService>().InstancePerLifetimeScope();
            builder.RegisterType<TestLobbyService>().As<ILobbyService>().InstancePerLifetimeScope();
            builder.RegisterType<TestJackpotManager>().As<IJackpotManager>().InstancePerLifetimeScope();
            builder.RegisterType<TestJackpotClientEvents>().As<IJackpotClientEvents>();
            builder.RegisterType<TestBeSocialClientEvents>().As<IBeSocialClientEvents>();
            builder.RegisterType<TestSocialGiftsManager>().As<ISocialGiftManager>().InstancePerLifetimeScope();
            builder.RegisterType<TestTriggerHandler>().As<ITriggerHandler>();
            builder.RegisterType<TestDeviceInfoProvider>().As<IDeviceInfoProvider>().InstancePerLifetimeScope();
            builder.RegisterType<TestSlotFeaturesService>().As<ISlotFeaturesApiService>().InstancePerLifetimeScope();
            builder.RegisterType<TestExceptionHandlerFacade>().As<IExceptionHandlerFacade>().InstancePerLifetimeScope();
            builder.RegisterType<TestTopPanelController>().As<ITopPanelHorizontalController>();
        }

        /// <summary>
        /// Disposing the scope disposes what it owns; the game and the instances handed in are
        /// left to their owners. Does nothing before Initialize.
        /// </summary>
        public virtual void Dispose()
        {
            Scope?.Dispose();
        }
    }
}
