/*
 * Builds and runs one slot machine inside the lobby by filling a per-slot service container and
 * driving its load and teardown. The constructor merges the caller's required providers and
 * reusable components with the lobby's, adds a fixed set of slot-wide providers, and registers
 * factories, most of which hand back lobby services. InitSlotComponents then registers the default
 * slot components, then custom ones, then cheat components. InitSlot loads resources and requests
 * the start-game response at the same time, reports failures through a TaskCompletionSource, and
 * on success builds the session, state machine hooks and footer. Update starts the state machine
 * once, and Dispose tears down what the required and reusable lists name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.DefaultGame;
using reelengine.pcl.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.TaskQueue;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Common;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Features.NotEnoughBalance.Services;
using Solrivex.Features.Toasts;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Tutorial;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
using Solrivex.Machines.Slots.Cheat;
using Solrivex.Machines.Slots.Cheat.Calculators;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.GameComponentsProviders.TouchProgressiveBreaker;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineConverters;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinPositionsConverters;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.BaseViews;
using Solrivex.Features;

namespace Solrivex.Machines.Slots
{
    public class BaseSlotGame : AbstractSlotGame, ISlotGame, ISlotGameServiceContainer
    {
        /// <summary>
        /// One static logger shared by every instance of this class and its subclasses.
        /// </summary>
        protected static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BaseSlotGame");

        /// <summary>
        /// Set by the first Update call after it calls DoStart, so the state machine is started
        /// only once.
        /// </summary>
        protected bool _gameStarted;

        /// <summary>
        /// Created near the end of a successful InitSlot and null before that, so Dispose reaches
        /// it through a null-conditional call.
        /// </summary>
        internal SlotFooter _footer;
        protected BaseSlotSoundController _soundController;

        /// <summary>
        /// May be null; every use goes through a null-conditional call.
        /// </summary>
        protected IPreloaderUpdater _preloaderUpdater;

        /// <summary>
        /// Types that InitSlot resolves and initializes when they are GameComponentProviders, and
        /// that Dispose resolves and disposes when they are IDisposable. AddComponent can append to
        /// it.
        /// </summary>
        protected List<Type> _requiredProviders;
        /// <summary>
        /// Type and factory pairs from the caller and the lobby; InitCustomComponents registers
        /// them and Dispose disposes whatever they resolve to.
        /// </summary>
        protected ReusableComponent[] _reusableComponents;

        /// <summary>
        /// Completed only by InitSlot's catch branches in this class, with an exception or a null
        /// result. SlotLoaded exposes its task, and Dispose reads its state to decide whether to
        /// tear down.
        /// </summary>
        protected TaskCompletionSource<ISlotGame> _slotLoadedCompletionSource = new TaskCompletionSource<ISlotGame>();
        /// <summary>
        /// Set to true when the state machine's Init state exits. TaskCompletionSource.SetResult
        /// throws InvalidOperationException if it is called a second time.
        /// </summary>
        protected TaskCompletionSource<bool> _slotStateMachineLoaded = new TaskCompletionSource<bool>();
        protected ILobbyFacade _lobbyFacade;
        protected IUnlockMachinesHandler _unlockMachinesHandler;
        protected IReBuyFreeSpinsHandler _reBuyFreeSpinsHandler;

        /// <summary>
        /// The slot game is itself the scene node that hosts its content.
        /// </summary>
        public Node GameNode => this;

        /// <summary>
        /// Exposes the live list itself, not a copy, so it shows later AddComponent additions and
        /// is empty after Dispose clears it.
        /// </summary>
        public IReadOnlyList<Type> SlotRequiredProviders => _requiredProviders;

        public BaseSlotGame(
            ILobbyFacade lobbyFacade,
            IAnalyticsService analyticsService,
            IPreloaderUpdater preloaderUpdater,
            Game game,
            IHierarchicContentManager contentManager,
            IGameParams gameParams,
            List<Type> requiredProviders,
            params ReusableComponent[] reusableComponents
        ) : base(game, lobbyFacade.Resolve<IServiceContainerProvider>(), contentManager, gameParams)
        {
            _lobbyFacade = lobbyFacade;
            _preloaderUpdater = preloaderUpdater;
            // Caller-supplied types come first and the lobby's follow. The list is copied into a
            // new List, so the Add calls below and AddComponent never change the caller's list or
            // the lobby's.
            _requiredProviders = requiredProviders.Concat(lobbyFacade.GetRequiredProviders()).ToList();
            // An explicit null params argument becomes an empty array, so the later loops in
            // InitCustomComponents and Dispose never meet a null array.
            _reusableComponents = (reusableComponents ?? new ReusableComponent[0]).Concat(lobbyFacade.GetReusableComponents()).ToArray();

            // These additions are not checked against entries already in the list, so a type that
            // the caller or lobby also supplies appears twice. AddComponent is the path that skips
            // duplicates.
            _requiredProviders.Add(typeof(LevelUpPopupActionProvider));
            _requiredProviders.Add(typeof(ReBuyFreeSpinsPopupActionProvider));
            _requiredProviders.Add(typeof(SomethingWentWrongProvider));
            _requiredProviders.Add(typeof(IConnectionMonitor));
            _requiredProviders.Add(typeof(ISlotPopupCoordinator));
            _requiredProviders.Add(typeof(PaytablePopupProvider));
            _requiredProviders.Add(typeof(SlotAnalytics));
            _requiredProviders.Add(typeof(SlotEventsTracker));
            _requiredProviders.Add(typeof(ProgressiveBreakerProvider));
            _requiredProviders.Add(typeof(FastSpinScreenSizeProvider));
            _requiredProviders.Add(typeof(GameTimeAccelerationProvider));
            _requiredProviders.Add(typeof(FastSpinDoClickActionProvider));
            _requiredProviders.Add(typeof(EndFreeSpinTriggerProvider));
            _requiredProviders.Add(typeof(ContestSlotController));
            _requiredProviders.Add(typeof(AutoSpinsCounterController));
            _requiredProviders.Add(typeof(EndBonusGameComponent));
            _requiredProviders.Add(typeof(FsCompletionGameComponent));
            _requiredProviders.Add(typeof(StickyMaxBetProvider));
            _requiredProviders.Add(typeof(SpinPauseProcessorService));
            _requiredProviders.Add(typeof(BalanceListenerProvider));
            _requiredProviders.Add(typeof(BetGaugeShower));
            _requiredProviders.Add(typeof(PositionBasedSlotPanelTooltipActionQueue));
            _requiredProviders.Add(typeof(NotEnoughBalanceCompensationSlotListener));
            _requiredProviders.Add(typeof(SlotAnimationController));

            // Most factories below return an object the lobby already owns, so the slot shares
            // those services with the lobby. The rest build slot-owned instances from the
            // container their factory receives.
            RegisterAsReusable<LobbyFacade>(container => lobbyFacade);
            RegisterAsReusable<ILobbyResolver>(container => new LobbyResolver(lobbyFacade));
            RegisterAsReusable<IFlowCoordinator>(container => lobbyFacade.Resolve<IFlowCoordinator>());
            RegisterAsReusable<IFlowFacade>(container => lobbyFacade.Resolve<IFlowFacade>());
            RegisterAsReusable<Solrivex.Features.TurboWins.TurboWinHolder>(container => lobbyFacade.Resolve<Solrivex.Features.TurboWins.TurboWinHolder>());
            RegisterAsReusable<ISlotApiWatcher>(container => lobbyFacade.Resolve<ISlotApiWatcher>());
            RegisterAsReusable<IPriceFormatter>(container => lobbyFacade.Resolve<IPriceFormatter>());
            RegisterAsReusable<EndFreeSpinsPriceFormatter>(container => lobbyFacade.Resolve<EndFreeSpinsPriceFormatter>());
            RegisterAsReusable<ITutorialManager>(container => lobbyFacade.Resolve<ITutorialManager>());
            RegisterAsReusable<IViewFactory>(container => lobbyFacade.Resolve<IViewFactory>());
            RegisterAsReusable<IResourceManager>(container => lobbyFacade.Resolve<IResourceManager>());
            RegisterAsReusable<ITriggerHandler>(container => lobbyFacade.Resolve<ITriggerHandler>());
            RegisterAsReusable<ISpinsPerMinuteLimitExceededErrorPopup>(container => lobbyFacade.Resolve<ISpinsPerMinuteLimitExceededErrorPopup>());
            RegisterAsReusable<SomethingWentWrongProvider>(container => new SomethingWentWrongProvider(container));
            RegisterAsReusable<EndFreeSpinTriggerProvider>(container => new EndFreeSpinTriggerProvider(container));
            RegisterAsReusable<IClientProperties>(container => lobbyFacade.Resolve<IClientProperties>());
            RegisterAsReusable<IChallengeManager>(container => lobbyFacade.Resolve<IChallengeManager>());
            RegisterAsReusable<ITaskNavigator>(container => lobbyFacade.Resolve<ITaskNavigator>());
            RegisterAsReusable<IDisplayConfigurationGame>(container => lobbyFacade.Resolve<IDisplayConfigurationGame>());
            RegisterAsReusable<IDeviceInfoProvider>(container => lobbyFacade.Resolve<IDeviceInfoProvider>());
            RegisterAsReusable<ILevelUpChallengeManager>(container => lobbyFacade.Resolve<ILevelUpChallengeManager>());
            RegisterAsReusable<IOrientationConfiguration>(container => lobbyFacade.Resolve<IOrientationConfiguration>());
            RegisterAsReusable<LevelUpPopupActionProvider>(container => new LevelUpPopupActionProvider(container));
            RegisterAsReusable<ReBuyFreeSpinsPopupActionProvider>(container => new ReBuyFreeSpinsPopupActionProvider(container));
            RegisterAsReusable<GameOperation>(container => lobbyFacade.GameOperation);
            RegisterAsReusable<IToastShower>(container => lobbyFacade.ToastShower);
            RegisterAsReusable<ISlotsApiService>(container => lobbyFacade.SlotsApiService);
            RegisterAsReusable<IBalanceUpdater>(container => lobbyFacade.BalanceUpdater);
            RegisterAsReusable<IUnlockMachinesHandler>(container => lobbyFacade.UnlockMachinesHandler);
            RegisterAsReusable<IReBuyFreeSpinsHandler>(container => lobbyFacade.ReBuyFreeSpinsHandler);
            RegisterAsReusable<IBuyFeatureHandler>(container => lobbyFacade.BuyFeatureHandler);
            RegisterAsReusable<IAnalyticsService>(container => analyticsService);
            RegisterAsReusable<IUserInfoHolder>(container => lobbyFacade.UserInfoHolder);
            RegisterAsReusable<INotEnoughBalanceHandler>(container => lobbyFacade.NotEnoughBalanceHandler);
            RegisterAsReusable<ISpinAnimation>(container => lobbyFacade.SpinAnimation);
            RegisterAsReusable<ISomethingWentWrongShower>(container => lobbyFacade.SomethingWentWrongShower);
            RegisterAsReusable<INotActiveSessionPopup>(container => lobbyFacade.Resolve<INotActiveSessionPopup>());
            RegisterAsReusable<IBonusSharer>(container => lobbyFacade.BonusSharer);
            RegisterAsReusable<INavigationStack>(container => lobbyFacade.NavigationStack);
            RegisterAsReusable<IGameNavigator>(container => lobbyFacade.GameNavigator);
            RegisterAsReusable<ISettingsManager>(container => lobbyFacade.SettingsManager);
            RegisterAsReusable<IPopupEvents>(container => lobbyFacade.Resolve<IPopupEvents>());
            RegisterAsReusable<IAuthorizationHolder>(container => lobbyFacade.Resolve<IAuthorizationHolder>());
            // Each slot gets its own TaskQueue, built on the lobby's thread environment.
            RegisterAsReusable<ITaskQueue>(container => new TaskQueue(lobbyFacade.Resolve<IThreadEnvironment>()));
            RegisterAsReusable<IBalanceUpdaterRegistrator>(container => lobbyFacade.Resolve<IBalanceUpdaterRegistrator>());
            RegisterAsReusable<IQualifyingBetService>(container => lobbyFacade.Resolve<IQualifyingBetService>());
            // ProgressiveBreakerProvider receives the ProgressiveBonusAnimationProvider type,
            // which it resolves itself.
            RegisterAsReusable<ProgressiveBreakerProvider>(c => new ProgressiveBreakerProvider(c, typeof(ProgressiveBonusAnimationProvider)));
            RegisterAsReusable<FastSpinScreenSizeProvider>(container => new FastSpinScreenSizeProvider(container));
            RegisterAsReusable<GameTimeAccelerationProvider>(container => new GameTimeAccelerationProvider(container));
            RegisterAsReusable<FastSpinDoClickActionProvider>(container => new FastSpinDoClickActionProvider(container));
            RegisterAsReusable<IFadeReelsProvider>(c => new FadeReelsProvider(c, false));
            RegisterAsReusable<ClientDataRepositoryProvider>(c => new ClientDataRepositoryProvider(c, true, true));
            RegisterAsReusable<CommonClientDataRepositoryProvider>(c => new CommonClientDataRepositoryProvider(c, true, true));
            RegisterAsReusable<GambleGameProvider>(c => new GambleGameProvider(c, false, true));
            // Reads the GameParams property, which the base constructor received.
            RegisterAsReusable<StartGambleProvider>(c => new StartGambleProvider(c, GameParams));
            RegisterAsReusable<SceneCache>(c => new SceneCache(c));
            RegisterAsReusable<BetGaugeShower>(c => new BetGaugeShower(c));
            RegisterAsReusable<PositionBasedSlotPanelTooltipActionQueue>(c => new PositionBasedSlotPanelTooltipActionQueue(c));
            RegisterAsReusable<AnimationAvailabilityProvider>(container => new AnimationAvailabilityProvider(container));
            RegisterAsReusable<SlotBetStorageProvider>(container => new SlotBetStorageProvider(container));
            RegisterAsReusable<ContestSlotController>(container => new ContestSlotController(container, true));
            RegisterAsReusable<AutoSpinsCounterController>(container => new AutoSpinsCounterController(container));
            RegisterAsReusable<EndBonusGameComponent>(container => new EndBonusGameComponent(container));
            RegisterAsReusable<FsCompletionGameComponent>(container => new FsCompletionGameComponent(container));
            RegisterAsReusable<SpinPauseProcessorService>(c => new SpinPauseProcessorService(c));
            RegisterAsReusable<BalanceListenerProvider>(container => new BalanceListenerProvider(container));
            RegisterAsReusable<NotEnoughBalanceCompensationSlotListener>(container => new NotEnoughBalanceCompensationSlotListener(container));
            // Layer nodes are added in this order. The three later ones get explicit draw orders
            // of 700, 800 and 850, while the first two keep the default.
            var bgMovingNode = new Node(Game, ContentManager) { Id = "bgMovingNode" };
            AddChild(bgMovingNode);
            var contestMovingNode = new Node(Game, ContentManager) { Id = "contestMovingNode" };
            AddChild(contestMovingNode);
            var bonusMovingNode = new Node(Game, ContentManager) { Id = "bonusMovingNode", DrawOrder = 700 };
            AddChild(bonusMovingNode);
            var logoMovingNode = new Node(Game, ContentManager) { Id = "logoMovingNode", DrawOrder = 800 };
            AddChild(logoMovingNode);
            // InitSlot looks this node up by its Id string and attaches the footer to it, so the
            // Id must stay in sync with that lookup.
            var hudMovingNode = new Node(Game, ContentManager) { Id = "hudMovingNode", DrawOrder = 850 };
            AddChild(hudMovingNode);
        }

        /// <summary>
        /// Exposes the base container through the ISlotGameServiceContainer interface.
        /// </summary>
        public ServiceContainer SlotServiceContainer => Container;

        /// <summary>
        /// Faults or yields null when InitSlot's load fails. Callers should treat a null result as
        /// an abandoned load and not as a loaded slot.
        /// </summary>
        public Task<ISlotGame> SlotLoaded => _slotLoadedCompletionSource.Task;

        /// <summary>
        /// Completes when the state machine leaves its Init state; see InitOnExited.
        /// </summary>
        public Task<bool> SlotStateMachineInitCompleted => _slotStateMachineLoaded.Task;

        /// <summary>
        /// Delegates to the IBetUpdaterProvider that InitComponentContainer registers with
        /// BetUpdaterProvider and GameParams.
        /// </summary>
        public Task UpdateBets()
        {
            return Container.GetService<IBetUpdaterProvider>().UpdateBets();
        }

        /// <summary>
        /// Order matters. Defaults are registered first, then the caller's and lobby's reusable
        /// components, then the cheat components, so later registrations come after the defaults
        /// they may target.
        /// </summary>
        protected override void InitSlotComponents()
        {
            InitComponentContainer();
            InitCustomComponents();
            InitCheatsComponents();
        }

        /// <summary>
        /// Uses Container.AddService directly rather than RegisterAsReusable, passing each
        /// component's own type and factory unchanged.
        /// </summary>
        protected virtual void InitCustomComponents()
        {
            foreach (var component in _reusableComponents)
            {
                Container.AddService(component.ComponentType, component.Factory);
            }
        }

        /// <summary>
        /// Registers the production cheat component and QA calculator. A subclass can override this
        /// to register other implementations.
        /// </summary>
        protected virtual void InitCheatsComponents()
        {
            RegisterAsReusable<ISlotCheatComponent>(c => new ProdCheatComponent(c));
            RegisterAsReusable<IQACalculator>(c => new ProdQACalculator(c));
        }

        /// <summary>
        /// The base registrations run first, and the slot defaults below are added after them.
        /// </summary>
        protected override void InitComponentContainer()
        {
            base.InitComponentContainer();
            RegisterAsReusable<SlotAnimationController>(c => new SlotAnimationController(c));
            RegisterAsReusable<IReelsStateProvider>(c => new ReelsStateProvider(c));
            RegisterAsReusable<IWinLineStrategyProvider>(c => new CycledWinLineStrategyProvider(c));
            // The factory resolves IGameResourcesProvider from the container when it runs, so that
            // service must be registered by then, and it is, a few lines below.
            RegisterAsReusable<IComplexWinLineActionProvider>(c => new CycledWinLineActionProvider(c, c.GetService<IGameResourcesProvider>(), true));
            RegisterAsReusable<ISlotContentManagerProvider>(c => new SolrivexSlotContentManagerProvider(c));
            // Several registrations here, including lines, config and logo providers, depend on
            // the ISlotContentManagerProvider registered on the previous line and resolve it from
            // the container.
            RegisterAsReusable<IGameResourcesProvider>(c => new SolrivexGameResourcesProvider(c, c.GetService<ISlotContentManagerProvider>(), false, false, null));
            RegisterAsReusable<IInitialIconsProvider>(c => new InitialRandomIconsProvider(c, allowRepeatedIcons: true, iconLimits: new Dictionary<int, int>
            {
                { 0, 2 },
                { 1, 2 },
                { 2, 0 },
            }));
            RegisterAsReusable<IGameConfigProvider>(c => new GameConfigProvider(c, c.GetService<ISlotContentManagerProvider>()));
            // The spin-response and start-game-response providers use the same DTO and internal
            // spec-group pair and the same ISlotsApiService, so both decode the server data the
            // same way.
            RegisterAsReusable<IResponseProvider<ISpinResponse>>(c => new SpinResponseProvider<BaseSpecGroupDTO, InternalBaseSpecGroup>(c, GameParams, c.GetService<ISlotsApiService>()));
            RegisterAsReusable<IResponseProvider<ISlotMachineInfo>>(c => new StartGameResponseProvider<BaseSpecGroupDTO, InternalBaseSpecGroup>(c, GameParams, c.GetService<ISlotsApiService>()));
            RegisterAsReusable<SpinViewMachineListener>(c => new SpinViewMachineListener(c));
            RegisterAsReusable<AutoSpinPanelViewListener>(c => new AutoSpinPanelViewListener(c));
            RegisterAsReusable<ResponseConverterProvider>(c => new ResponseConverterProvider(c));
            RegisterAsReusable<BonusGameProvider>(c => new BonusGameProvider(c, true, true, null, null, null, true));
            RegisterAsReusable<ScatterGameProvider>(c => new ScatterGameProvider(c, null, null, null, "slot", true, true, null));
            // The free-spins logo, start popup and end popup each load a scene from their own
            // content manager obtained from ISlotContentManagerProvider.
            RegisterAsReusable<FreeSpinsLogoProvider>(c => new FreeSpinsLogoProvider(c, c.GetService<ISlotContentManagerProvider>().GetLogoContentManager(), "scene.scene", embededLogo: false));
            RegisterAsReusable<StartFreeSpinsPopupProvider>(
                c => new StartFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetStartFreeSpinContentManager(), "scene_mobile.scene", false, false, false, false, false));
            RegisterAsReusable<EndFreeSpinsPopupProvider>(c => new EndFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(), "scene_mobile.scene", false, false, false, false));
            RegisterAsReusable<CheatStore>(c => new CheatStore(c));
            RegisterAsReusable<UiSoundModelProvider>(c => new UiSoundModelProvider(c, "featureSound"));
            RegisterAsReusable<IBetUpdaterProvider>(c => new BetUpdaterProvider(c, GameParams));
            // TotalWinControllerProvider and the popup providers below get literal flags and
            // numbers that this class passes through unchanged.
            RegisterAsReusable<ITotalWinControllerProvider>(c => new TotalWinControllerProvider(c, 0, true));
            RegisterAsReusable<ITotalBetControllerProvider>(c => new TotalBetControllerProvider(c));
            RegisterAsReusable<IWinLinesConverter>(c => new BaseWinLinesConverter());
            RegisterAsReusable<IWinPositionsConverter>(c => new BaseWinPositionsConverter());
            RegisterAsReusable<ISlotPopupCoordinator>(c => new SlotPopupCoordinator());
            RegisterAsReusable<PaytablePopupProvider>(c => new PaytablePopupProvider(c, false));
            RegisterAsReusable<SlotAnalytics>(c => new SlotAnalytics(c));
            RegisterAsReusable<SlotEventsTracker>(c => new SlotEventsTracker(c));
            RegisterAsReusable<ILinesModelProvider>(c => new LinesModelProvider(c, c.GetService<ISlotContentManagerProvider>()));
            RegisterAsReusable<ILinesNodeProvider>(c => new LinesNodeProvider(c));
            RegisterAsReusable<GambleButtonProvider>(c => new GambleButtonProvider(c));
            RegisterAsReusable<IHudCoordinator>(c => new HudCoordinator(c));
            RegisterAsReusable<StickyMaxBetProvider>(c => new StickyMaxBetProvider(c));
        }

        /// <summary>
        /// async void means the caller cannot await this method or catch its exceptions. The result
        /// comes out through _slotLoadedCompletionSource instead. An exception type not listed
        /// below faults the source as well.
        /// </summary>
        protected override async void InitSlot()
        {
            // Registers a placeholder SlotSession built on EmptySlotMachineInfo, so a session can
            // be resolved while the real start-game response is pending. CreateSlotSession
            // replaces it after the response arrives.
            CreateEmptySlotSession();
            var infoResponseProvider = Container.GetService<IResponseProvider<ISlotMachineInfo>>();

            IGameResourcesProvider resourcesProvider = null;
            // Loads resources on a LongRunning task while the start-game request below runs at the
            // same time. resourcesProvider is set inside the task, so it stays null if the task
            // fails before GetService returns.
            var resourceLoadTask = Task.Factory.StartNew(() =>
                {
                    Log.Info("Start game build resources....");
                    resourcesProvider = Container.GetService<IGameResourcesProvider>();
                    resourcesProvider.LoadProgress += OnLoadProgress;
                    resourcesProvider.LoadSlot();
                }, System.Threading.CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Current);

            Log.Info("Request for start game {0} sending...", GameParams.GameId);
            // Sends the start-game request without awaiting it, so it overlaps the resource load.
            var infoResponseProviderDoRequestTask = infoResponseProvider.DoRequest(true);
            Log.Info("Request for start game sended...");

            try
            {
                Log.Info("Slot waiting tasks...");
                // Task.WhenAll waits for both tasks. When awaited, it rethrows the first stored
                // exception, and that exception picks the catch branch below.
                await Task.WhenAll(resourceLoadTask, infoResponseProviderDoRequestTask);
                Log.Info("Slot tasks completed...");
            }
            catch (ServerException exception)
            {
                _slotLoadedCompletionSource.SetException(exception);
                resourcesProvider.Dispose();
                return;
            }
            catch (ParseException exception)
            {
                _slotLoadedCompletionSource.SetException(exception);
                resourcesProvider.Dispose();
                return;
            }
            catch (AuthorizationKeyNotFoundException exception)
            {
                _slotLoadedCompletionSource.SetException(exception);
                resourcesProvider.Dispose();
                return;
            }
            catch (PaymentPageMissingException)
            {
                _slotLoadedCompletionSource.SetResult(null);
                resourcesProvider.Dispose();
                return;
            }
            catch (NoInternetException)
            {
                _slotLoadedCompletionSource.SetResult(null);
                resourcesProvider.Dispose();
                return;
            }
            catch (TaskCanceledException)
            {
                _slotLoadedCompletionSource.SetResult(null);
                resourcesProvider.Dispose();
                return;
            }
            catch (NeedToRereadException)
            {
                var analyticsService = Container.GetService<IAnalyticsService>();
                analyticsService?.TrackEvent(new FluentClientEvent("clover_chase", "need_restart"));
                _slotLoadedCompletionSource.SetException(new RestartNeededException("NeedToRereadException"));
                resourcesProvider.Dispose();
                return;
            }
            catch (RaceToAceRaceUnfinishedFsOnMachineException)
            {
                _lobbyFacade.Resolve<IAppState>().CompleteGame(new BackToLobbyGameResult()
                {
                    ScrollToMachineId = GameParams.GameId
                });
                _slotLoadedCompletionSource.SetResult(null);
                resourcesProvider.Dispose();
                return;
            }
            catch (Exception exception)
            {
                _slotLoadedCompletionSource.SetException(exception);
                resourcesProvider?.Dispose();
                return;
            }

            // Reading Result cannot block here, because the await above finished with no
            // exception, so the request task has already completed successfully.
            var response = infoResponseProviderDoRequestTask.Result;
            // Registers the real SlotSession from the response in place of the empty one.
            CreateSlotSession(response);
            var gameMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The state machine starts from the spin result carried in the start-game response.
            gameMachine.InitResponse(response.SpinResult);

            // Accelerate and Stopping drive the top panel's rolling XP percentage, and Init.Exited
            // completes SlotStateMachineInitCompleted.
            gameMachine.Accelerate.Entered += Accelerate_Entered;
            gameMachine.Stopping.Entered += Stopping_Entered;
            gameMachine.Init.Exited += InitOnExited;
            // Runs after the session and state machine hooks are in place, followed by the
            // subclass hook InitAdditionalComponents.
            base.InitSlot();
            InitAdditionalComponents();
            Container.GetService<ISlotPrimaryAnimationProvider>().AttachPrimaryAnimationsToStateMachine();
            // Only components that are GameComponentProviders get Initialize; other required types
            // are resolved and left as they are. A type listed twice is resolved and, if it is a
            // provider, initialized twice.
            foreach (var requiredProvider in _requiredProviders)
            {
                var componentForInit = Container.GetService(requiredProvider);
                if (componentForInit is GameComponentProvider)
                {
                    (componentForInit as GameComponentProvider)?.Initialize();
                }
            }

            // Advances the preloader once more after every provider has been initialized.
            _preloaderUpdater?.Step();

            // Assumes the default SolrivexGameResourcesProvider. If a subclass registers a
            // different IGameResourcesProvider, solrivexProvider is null and the footer calls
            // below fail.
            var solrivexProvider = Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;

            // The footer controllers are wired to the auto-spin panel and footer views that the
            // resources provider loaded.
            _footer = new SlotFooter(Container);
            _footer.RegisterAutoSpinPanelControllers(solrivexProvider.AutoSpinPanel, solrivexProvider.Footer);
            _footer.RegisterHoodControllers(solrivexProvider.Footer);
            var orientation = Container.GetService<IOrientationConfiguration>();
            // In portrait the paytable button lives in the top panel of the shared GameOperation;
            // otherwise it is the footer's own button.
            if (orientation.IsPortrait)
            {
                var slotOperation = Container.GetService<GameOperation>();
                var paytableTopButtonView = new PaytableTopButtonView(slotOperation.TopPanelController.PaytableBtn);
                var paytableTopButtonController = new PaytableTopButtonController(paytableTopButtonView, Container);
                _footer.RegisterController(paytableTopButtonController);
            }
            else
            {
                var paytableButtonView = new PaytableButtonView(solrivexProvider.Footer);
                var paytableButtonController = new PaytableButtonController(paytableButtonView, Container);
                _footer.RegisterController(paytableButtonController);
            }

            // Attaches the footer to the layer drawn at order 850 that the constructor created.
            FindById("hudMovingNode").AddChild(solrivexProvider.Footer);
            // InitSlotFinished runs before the footer is told that loading is finished.
            InitSlotFinished();
            _footer?.SlotLoadFinished();
            MachinesTestLogger.AddTestLog("Slot loaded");
        }

        /// <summary>
        /// Runs each time the state machine exits Init. A second exit would call SetResult again
        /// and throw.
        /// </summary>
        private void InitOnExited()
        {
            _slotStateMachineLoaded.SetResult(true);
        }

        /// <summary>
        /// Stops the rolling XP percentage started when the state machine entered Accelerate.
        /// </summary>
        private void Stopping_Entered()
        {
            var operation = Container.GetService<GameOperation>();
            operation.TopPanelController.StopRollingXpPercentage();
        }

        /// <summary>
        /// Starts rolling the XP percentage in the top panel when the state machine enters
        /// Accelerate.
        /// </summary>
        private void Accelerate_Entered()
        {
            var operation = Container.GetService<GameOperation>();
            operation.TopPanelController.RollXpPercentage();
        }

        /// <summary>
        /// Virtual, so a subclass can supply its own placeholder session.
        /// </summary>
        protected virtual void CreateEmptySlotSession()
        {
            RegisterAsReusable<SlotSession>((c) => new SlotSession(new EmptySlotMachineInfo(), c, GameParams.GameId));
        }

        /// <summary>
        /// The factory captures the response, so every SlotSession it builds uses this start-game
        /// data and game id.
        /// </summary>
        protected virtual void CreateSlotSession(ISlotMachineInfo response)
        {
            RegisterAsReusable<SlotSession>((c) => new SlotSession(response, c, GameParams.GameId));
        }

        /// <summary>
        /// Hook that runs after base.InitSlot and before the primary animations are attached and
        /// the required providers are initialized.
        /// </summary>
        protected virtual void InitAdditionalComponents() { }

        /// <summary>
        /// Only resolves BaseSlotSoundController and throws away the result, so the resolution
        /// itself is what this step does.
        /// </summary>
        protected virtual void InitSlotFinished()
        {
            Container.GetService<BaseSlotSoundController>();
        }

        /// <summary>
        /// Ignores both arguments, so every progress report moves the preloader exactly one step,
        /// whatever the step counts are.
        /// </summary>
        protected void OnLoadProgress(int currentStep, int totalSteps)
        {
            _preloaderUpdater?.Step();
        }

        /// <summary>
        /// The base update runs first, and then the state machine is started on the first frame
        /// only.
        /// </summary>
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            if (!_gameStarted)
            {
                Container.GetService<IGameStateMachineProvider>().GameStateMachine.DoStart();
                _gameStarted = true;
            }
        }

        /// <summary>
        /// If the load faulted or was canceled, nothing is torn down, not even base.Dispose. A null
        /// result from InitSlot does not fault the task, so in that case teardown continues.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_slotLoadedCompletionSource.Task.IsFaulted || _slotLoadedCompletionSource.Task.IsCanceled)
            {
                return;
            }

            // The base class is disposed before the footer, session, cheat component and the types
            // in both lists.
            base.Dispose(disposing);

            _footer?.Dispose();
            var slotSession = Container.GetService<SlotSession>();
            slotSession?.Dispose();
            var cheat = Container.GetService<ISlotCheatComponent>();
            // The is check already fails for null, so the cheat component is disposed only when it
            // implements IDisposable.
            if (cheat != null && cheat is IDisposable)
            {
                var disposeCheat = cheat as IDisposable;
                disposeCheat.Dispose();
            }

            // Each required type is resolved again and disposed if it is IDisposable, whether or
            // not InitSlot initialized it.
            foreach (var typeProvider in _requiredProviders)
            {
                var provider = Container.GetService(typeProvider) as IDisposable;
                provider?.Dispose();
            }

            foreach (var component in _reusableComponents)
            {
                var provider = Container.GetService(component.ComponentType) as IDisposable;
                provider?.Dispose();
            }

            // Array.Clear sets the array's entries to null but keeps its length, while the
            // required list is emptied. SlotRequiredProviders shows the empty list afterwards.
            Array.Clear(_reusableComponents, 0, _reusableComponents.Length);
            _requiredProviders.Clear();
        }

        /// <summary>
        /// Plain typed lookup in the slot's container, for code outside the class.
        /// </summary>
        public T ResolveComponent<T>()
            where T : class
        {
            return Container.GetService<T>();
        }

        /// <summary>
        /// A required type is added only if it is not already listed, and only additions made
        /// before InitSlot reaches its provider loop get Initialize there. Dispose handles it
        /// either way.
        /// </summary>
        public void AddComponent(Type type, Func<ServiceContainer, Object> creator, bool required = false, bool replace = false)
        {
            if (required)
            {
                if (!_requiredProviders.Contains(type))
                    _requiredProviders.Add(type);
            }

            // With replace set, the existing registration is removed first, so the new factory is
            // the only one for that type.
            if (replace)
                Container.RemoveService(type);

            Container.AddService(type, creator);
        }

        /// <summary>
        /// Same lookup that Update uses to start the state machine.
        /// </summary>
        public GameStateMachine<ISpinResponse> GetGameStateMachine()
        {
            return Container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }
    }
}
