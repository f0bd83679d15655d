/*
 * Runs one slot machine session as an asynchronous operation. InternalExecute builds the game
 * scene, loads the machine content through the launcher, creates the top panel and the composite
 * game controller, waits for the slot state machine, and then leaves only the controller view on
 * the game root. The same object is handed to the game as its handler for the back key, level-up
 * unlocks, free-spin re-buy, buy-feature purchases and deferred popups, and it answers state
 * queries from the reel engine's active states and current spin response. Scene work runs on the
 * game's own context and the rest on a private task factory. Setup signals a task completion
 * source read by GameInitCompleted and a semaphore that DestroyGame waits on, so teardown starts
 * only after setup has ended.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Facebook.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Common.View.Animations;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common;
using Solrivex.Features.Common.UI;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.MegaBonus.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Common;
using Solrivex.Features.SomethingWentWrong;
using Solrivex.Features.Tutorial;
using Solrivex.Features.UplayedFeatures;
using Solrivex.Features.Vip.UI;
using Solrivex.Machines.Contests.Controllers;
using Solrivex.Machines.Contests.Controllers.Boosters;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using IOperationContext = Solrivex.Common.Operations.IOperationContext;
using Pulse;

namespace Solrivex.Machines
{
    /// <summary>
    /// The class implements several handler interfaces so that InitLobbyFacade can pass this one
    /// instance to the game for each role.
    /// </summary>
    public class GameOperation :
        AsyncOperationWithResultBase<GameResult>,
        ITopPanelContainerOperation,
        IBackHandler,
        IUnlockMachinesHandler,
        IReBuyFreeSpinsHandler,
        ISomethingWentWrongShower,
        IGameActionsScheduler,
        ITestableOperation,
        IBuyFeatureHandler
    {
        /// <summary>
        /// Type value of a special symbol group that marks respins handled like an ordinary
        /// feature; IsLightningOrBonus and IsSpecificReSpins test for it.
        /// </summary>
        private const string RespinsAsRegularFeature = "RespinsAsRegularFeature";
        private readonly Machine _machineInfo;
        private readonly Pulse.Game _game;
        private readonly IGameLauncher _gameLauncher;
        private readonly IMachineManager _machineManager;
        private readonly IControllerFactory _controllerFactory;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILifetimeScope _scope;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ILevelUpService _levelUpService;
        private readonly IReBuyFreeSpinsService _reBuyFreeSpinsService;
        private readonly ISlotsApiService _slotApiService;
        private readonly IBalanceRefreshService _balanceRefreshService;
        private readonly IFlowFacade _flowFacade;
        private readonly IClientProperties _clientProperties;
        private readonly IOrientationConfiguration _orientationConfiguration;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        /// <summary>
        /// Service container of the running slot, stored by the two purchase methods so that
        /// ReBuyFreeSpinsSuccessHandler, which runs later from the payment facade, can reach the
        /// game state machine.
        /// </summary>
        private Pulse.ServiceContainer _container;
        /// <summary>
        /// Scene node shown by ShowGameRoot; the preloader and the controller view are added under
        /// it, and DestroyGame hides it.
        /// </summary>
        private Pulse.Scene.Node gameRoot;
        /// <summary>
        /// Null until the launcher builds the game view and again after DestroyGame; GameView and
        /// every state query go through it.
        /// </summary>
        private reelengine.pcl.ISlotGame gameView;
        /// <summary>
        /// Starts at zero and is released once, in the finally block of InternalExecute, whether
        /// setup succeeds, returns early or throws; DestroyGame waits on it before tearing down.
        /// </summary>
        private readonly SemaphoreSlim _initializationFinishedEvent;

        /// <summary>
        /// Holds true when setup ends normally or when the game view could not be built, and false
        /// when setup throws; read through GameInitCompleted.
        /// </summary>
        private readonly TaskCompletionSource<bool> _initFinished;
        /// <summary>
        /// Default task factory that SwitchContext uses to leave the game's context for work that
        /// does not touch the scene.
        /// </summary>
        private readonly TaskFactory _taskFactory;
        private ITopPanelController _topPanelController;
        private readonly IGameNavigator _gameNavigator;
        private readonly ITreasureBox _treasureBox;
        private readonly IFbLogger _fbLogger;
        private readonly ISomethingWentWrongHandler _somethingWentWrong;
        private readonly ISlotMachineInfo _slotMachineInfo;
        private IPaymentService _paymentService;
        private IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly ITutorialManager _tutorialManager;
        private readonly IDevelopmentToolsSservice _developmentToolsSservice;
        private TreasurePlace _treasurePlaceConcrete;
        private TreasurePlace _treasurePlaceAbstract;
        /// <summary>
        /// Counts DestroyGame calls with Interlocked so that only the first call does the teardown.
        /// </summary>
        private int _destroyCount = 0;

        /// <summary>
        /// Receives every log line from the reel engine and machines test loggers while the game is
        /// loaded.
        /// </summary>
        public Action<string> TestLogReceived { get; set; }
        
        /// <summary>
        /// At most one deferred popup action; ScheduleAction sets it, and TryUnlockMachine or
        /// Complete consumes it.
        /// </summary>
        private Func<System.Threading.Tasks.Task> _scheduledAction;

        public ILobbyController Lobby { get; private set; }
        public Dictionary<string, object> InAppParams { get; private set; }

        /// <summary>
        /// Only stores dependencies and creates the synchronization objects; no game content is
        /// loaded until InternalExecute runs.
        /// </summary>
        public GameOperation(
            Machine machineInfo,
            ILobbyController lobby,
            Dictionary<string, object> inAppParams,
            IOperationContext context,
            Pulse.Game game,
            IGameLauncher gameLauncher,
            IMachineManager machineManager,
            IControllerFactory controllerFactory,
            IAnalyticsService analyticsService,
            ILifetimeScope scope,
            IBalanceUpdater balanceUpdater,
            ILevelUpService levelUpService,
            ISlotsApiService slotApiService,
            IBalanceRefreshService balanceRefreshService,
            IGameNavigator gameNavigator,
            ITreasureBox treasureBox,
            IFbLogger fbLogger,
            ISomethingWentWrongHandler somethingWentWrong,
            IFlowFacade flowFacade,
            IClientProperties clientProperties,
            ICelebrateWithFriendsService celebrateWithFriendsService,
            IReBuyFreeSpinsService reBuyFreeSpinsService,
            IPaymentService paymentService,
            IPaymentSituationsFacade paymentSituationsFacade,
            ITutorialManager tutorialManager,
            IDevelopmentToolsSservice developmentToolsSservice,
            IOrientationConfiguration orientationConfiguration)
            : base(context)
        {
            _machineInfo = machineInfo;
            Lobby = lobby;
            _game = game;
            _gameLauncher = gameLauncher;
            _machineManager = machineManager;
            _controllerFactory = controllerFactory;
            _analyticsService = analyticsService;
            _scope = scope;
            _balanceUpdater = balanceUpdater;
            _levelUpService = levelUpService;
            _slotApiService = slotApiService;
            _balanceRefreshService = balanceRefreshService;
            _flowFacade = flowFacade;
            _tutorialManager = tutorialManager;
            _developmentToolsSservice = developmentToolsSservice;
            _taskFactory = new TaskFactory();
            _initFinished = new TaskCompletionSource<bool>();
            _initializationFinishedEvent = new SemaphoreSlim(0);
            _gameNavigator = gameNavigator;
            _treasureBox = treasureBox;
            _fbLogger = fbLogger;
            _somethingWentWrong = somethingWentWrong;
            _clientProperties = clientProperties;
            _celebrateWithFriendsService = celebrateWithFriendsService;
            _reBuyFreeSpinsService = reBuyFreeSpinsService;
            _paymentService = paymentService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _orientationConfiguration = orientationConfiguration;
            InAppParams = inAppParams;
            
            // The holder is optional: if the scope cannot resolve one, the operation is simply not
            // registered.
            if (scope.TryResolve(out GameOperationHolder holder))
            {
                holder.Register(this);
            }
        }
        
        public TopPanelContainerType ContainerType => TopPanelContainerType.Game;

        /// <summary>
        /// Null whenever gameView is null, so every caller below checks it or tolerates null.
        /// </summary>
        public Pulse.Scene.Node GameView => gameView?.GameNode;

        public Machine MachineInfo => _machineInfo;

        /// <summary>
        /// Shows the spinner for the move away from the machine and attaches any pending scheduled
        /// action to the result, clearing the field so the action is handed over once.
        /// </summary>
        public override void Complete(GameResult result)
        {
            Context.ViewContext.ShowSpinner();
            if (_scheduledAction != null)
            {
                result.ScheduledAction = _scheduledAction;
                _scheduledAction = null;
            }

            base.Complete(result);
        }

        /// <summary>
        /// Order matters: the scene root must exist before the preloader is added, the top panel
        /// before InitLobbyFacade reads its height, and the controller before the promotion flow,
        /// which receives the top panel.
        /// </summary>
        protected override async System.Threading.Tasks.Task InternalExecute()
        {
            try
            {
                try
                {
                    // The elapsed time from this stopwatch is sent with the success event, so it
                    // measures the whole load up to just before the controller starts.
                    _fbLogger.LogContent("machine", _machineInfo.Id);
                    var sw = Stopwatch.StartNew();
                    // Replaces the view context's animation factory with one that produces no
                    // animations.
                    Context.ViewContext.AnimationFactory = new NoAnimationAnimationFactory();

                    await _developmentToolsSservice.SlotSelector.InitAsync();

                    // Switch to the game's context because creating and showing a scene node
                    // touches the scene.
                    await Pulse.SwitchContext.To(_game);

                    this.gameRoot = await ShowGameRoot().ConfigureAwait(false);

                    // Leave the game context; DenyChildAttach keeps tasks started here from
                    // attaching to an outer parent.
                    await Pulse.SwitchContext.To(_taskFactory, TaskCreationOptions.DenyChildAttach);

                    // Unplayed features and balance are refreshed in parallel, and both must
                    // finish before the top panel is created.
                    await System.Threading.Tasks.Task.WhenAll(
                        Context.StartOperation<UpdateUnplayedFeaturesOperation>(),
                        _balanceRefreshService.RefreshBalance()).ConfigureAwait(false);

                    _levelUpService.ResetCurrentLevel();

                    // The portrait and landscape top panels are separate controller types; the
                    // rest of the code uses only the common interface.
                    if (_orientationConfiguration.IsPortrait)
                    {
                        _topPanelController = _controllerFactory.Init<ITopPanelVerticalController>(this);
                    }
                    else
                    {
                        _topPanelController = _controllerFactory.Init<ITopPanelHorizontalController>(this);
                    }

                    Pulse.Content.IHierarchicContentManager gameContent = _machineManager.GetGameContent(_machineInfo);

                    LobbyFacade lobbyFacade = InitLobbyFacade();
                    
                    // The launcher has to be initialized with content and the lobby facade before
                    // it can create the preloader or the game view.
                    _gameLauncher.InitLauncher(_machineInfo.Id, gameContent, _game, lobbyFacade, _clientProperties);
                    
                    Preloader preloader = _gameLauncher.InitPreloader();
                    // Reserves nine progress steps on the preloader; this method itself advances
                    // it only twice, with Step below.
                    preloader.AddSteps(9);

                    await Pulse.SwitchContext.To(_game);

                    // The preloader is attached while hidden and shown only after the navigator's
                    // loading transition has started.
                    preloader.Hidden = true;
                    gameRoot.AddChild(preloader);

                    _tutorialManager.Clear();
                    // Started without awaiting so that the preloader becomes visible while the
                    // loading UI runs; it is awaited a few lines below.
                    System.Threading.Tasks.Task uiTask = _gameNavigator.LoadingMachine(this);

                    preloader.Hidden = false;

                    await uiTask.ConfigureAwait(false);
                    await Pulse.SwitchContext.To(_taskFactory, TaskCreationOptions.DenyChildAttach);

                    gameView = await _gameLauncher.InitGameView().ConfigureAwait(false);

                    // A null view is treated as a failed open: the failure is tracked, the
                    // operation completes with a return to the lobby and the init task is set to
                    // true, and the finally block still releases the semaphore.
                    if (gameView == null)
                    {
                        _analyticsService.TrackEvent(new MachineOpenFailedEvent(MachineInfo.Id, MachineInfo.Title)
                            .WithErrorMessage("gameView == null"));
                        Complete(new BackToLobbyGameResult());
                        _initFinished.TrySetResult(true);
                        return;
                    }
                    
                    // Вешаем обработчик на наши тесты
                    reelengine.pcl.src.ReelEngineTestLogger.TestLogReceived += OnGameTestEventReceived;
                    MachinesTestLogger.TestLogReceived += OnGameTestEventReceived;

                    // The composite controller gets this operation as its owner; its view is
                    // initialized before the controller's asynchronous Initialize.
                    Controller = (CompositeGameController)_controllerFactory.InitComposite(typeof(CompositeGameController), this);
                    Controller.View.Initialize();
                    await Controller.Initialize().ConfigureAwait(false);

                    // The promotion flow runs after the controller is ready and before the
                    // controller view is added to the scene.
                    await _flowFacade.ExecutePromotion(new MachineExecutionEnvironment(Context, _topPanelController)).ConfigureAwait(false);

                    preloader.Step();

                    await Pulse.SwitchContext.To(_game);

                    gameRoot.AddChild(Controller.View);

                    // The treasure box anchor is looked up by a fixed node id inside the game's
                    // node tree.
                    Pulse.Scene.Node treasure = gameView.GameNode.FindById("TreasureBoxPlaceHud0");
                    RegisterTreausrePlaces(treasure);

                    // Success is tracked before Controller.Start, so the reported time covers
                    // loading but not the start.
                    _analyticsService.TrackEvent(new MachineOpenSuccessedEvent(sw.ElapsedMilliseconds, MachineInfo.Id, MachineInfo.Title));
                    await Controller.Start();

                    // The preloader is drawn above everything while the state machine initializes
                    // and reset to the default order before it finishes.
                    preloader.DrawOrder = int.MaxValue;

                    preloader.Step();

                    await WaitForGameStateMachineInitCompleted();

                    preloader.DrawOrder = 0;
                    // Finish is run on a thread-pool task and awaited.
                    await System.Threading.Tasks.Task.Run(() => preloader.Finish());

                    // Iterates over a copy of the children because RemoveChild changes the
                    // collection; this removes the preloader and anything else except the
                    // controller view.
                    foreach (Pulse.Scene.BaseNode child in gameRoot.Children.ToList())
                    {
                        if (child != Controller.View)
                        {
                            gameRoot.RemoveChild(child);
                        }
                    }

                    _initFinished.TrySetResult(true);
                }
                catch (Exception ex)
                {
                    // False tells waiters on GameInitCompleted that setup failed; the exception is
                    // rethrown so the operation itself fails.
                    _initFinished.TrySetResult(false);
                    _analyticsService.TrackEvent(new MachineOpenFailedEvent(MachineInfo.Id, MachineInfo.Title)
                        .WithErrorMessage(ex.GetType().Name));
                    throw;
                }
            }
            finally
            {
                // Always released, even on early return or exception, so DestroyGame never waits
                // forever on a setup that has ended.
                _initializationFinishedEvent.Release();
            }
        }
        
        /// <summary>
        /// Completes once setup finishes; see the field for when it is true or false.
        /// </summary>
        public System.Threading.Tasks.Task<bool> GameInitCompleted() => _initFinished.Task;

        /// <summary>
        /// The game view and top panel stay hidden until the slot state machine reports it is
        /// ready; for views that are not BaseSlotGame they are hidden and shown again at once.
        /// </summary>
        protected async System.Threading.Tasks.Task WaitForGameStateMachineInitCompleted()
        {
            GameView.Visible = false;
            _topPanelController.GetView().Visible = false;
            
            if (GameView is Solrivex.Machines.Slots.BaseSlotGame view)
            {
                await view.SlotStateMachineInitCompleted;
            }

            GameView.Visible = true;
            _topPanelController.GetView().Visible = true;
        }

        private void OnGameTestEventReceived(string log)
        {
            TestLogReceived?.Invoke(log);
        }

        /// <summary>
        /// Passes this operation for five of the facade's parameters: as itself and as the handlers
        /// it implements; it needs _topPanelController, so it must run after the top panel is
        /// created.
        /// </summary>
        protected LobbyFacade InitLobbyFacade()
        {
            return new LobbyFacade(
                this,
                _analyticsService,
                _slotApiService,
                _balanceUpdater,
                this,
                _topPanelController.PanelHeight,
                _topPanelController,
                _gameNavigator,
                _scope,
                this,
                this,
                this);
        }

        public CompositeGameController Controller { get; protected set; }

        public ITopPanelController TopPanelController
        {
            get => _topPanelController;
            protected set => _topPanelController = value;
        }

        /// <summary>
        /// Called when the operation finishes; all teardown goes through Cleanup.
        /// </summary>
        protected override async System.Threading.Tasks.Task FinishExecution()
        {
            await Cleanup().ConfigureAwait(false);
        }

        /// <summary>
        /// The root is shown with the view context's own spinner handling turned off, and any
        /// fogging is hidden once it is visible.
        /// </summary>
        protected async System.Threading.Tasks.Task<Pulse.Scene.Node> ShowGameRoot()
        {
            var gameRoot = new Pulse.Scene.Node(_game);
            await Context.ViewContext.Show(gameRoot, manualSpinner: false).ConfigureAwait(false);
            Context.ViewContext.HideFogging();
            return gameRoot;
        }

        /// <summary>
        /// The navigator's unloading runs first; treasure places are unregistered on the game
        /// context, and DestroyGame is entered from the task factory context.
        /// </summary>
        public async System.Threading.Tasks.Task Cleanup()
        {
            await _gameNavigator.UnloadingMachine(this).ConfigureAwait(false);
            await Pulse.SwitchContext.To(_game);
            RemoveTresurePlaces();
            await Pulse.SwitchContext.To(_taskFactory, TaskCreationOptions.DenyChildAttach);
            await DestroyGame().ConfigureAwait(false);
        }

        /// <summary>
        /// Both places are stored so RemoveTresurePlaces can unregister exactly these instances.
        /// </summary>
        protected void RegisterTreausrePlaces(Pulse.Scene.Node treasure)
        {
            // конкретные места на хадах
            _treasurePlaceConcrete = new TreasurePlace(gameView.GameNode, treasure, new TreasurePlaceDescription(Places.Game, MachineInfo.Id));

            _treasureBox.RegisterPlace(_treasurePlaceConcrete);

            // абстрактные места на худах для разных автоматов
            _treasurePlaceAbstract = new TreasurePlace(gameView.GameNode, treasure, new TreasurePlaceDescription(Places.Game));

            _treasureBox.RegisterPlace(_treasurePlaceAbstract);
        }

        /// <summary>
        /// Each place is unregistered once and its field cleared, so a second call does nothing.
        /// </summary>
        private void RemoveTresurePlaces()
        {
            if (_treasurePlaceConcrete != null)
            {
                _treasureBox.UnregisterPlace(_treasurePlaceConcrete);
                _treasurePlaceConcrete = null;
            }

            if (_treasurePlaceAbstract != null)
            {
                _treasureBox.UnregisterPlace(_treasurePlaceAbstract);
                _treasurePlaceAbstract = null;
            }
        }
        
        /// <summary>
        /// Safe to call more than once: the first call proceeds, later calls return at once and so
        /// never touch the semaphore after it is disposed.
        /// </summary>
        public async System.Threading.Tasks.Task DestroyGame()
        {
            if (Interlocked.Increment(ref _destroyCount) > 1)
            {
                return;
            }

            // Waits for InternalExecute to end; if setup is still running, teardown is held back
            // until it releases the semaphore.
            await _initializationFinishedEvent.WaitAsync().ConfigureAwait(false);

            // Controller is null when setup failed before the composite controller was created, so
            // stopping is skipped then.
            if (Controller != null)
            {
                await Controller.Stop().ConfigureAwait(false);
            }

            // Balance updates are resumed as part of leaving the machine.
            _balanceUpdater.ResumeUpdate();

            _initializationFinishedEvent.Dispose();

            await Pulse.SwitchContext.To(_game);

            // Hiding the root and disposing the launcher touch the scene, so they run after the
            // switch to the game context.
            await Context.ViewContext.Hide(gameRoot).ConfigureAwait(false);
            _gameLauncher.Dispose();
            
            // Удаляем подписку на наши тесты
            reelengine.pcl.src.ReelEngineTestLogger.TestLogReceived -= OnGameTestEventReceived;
            MachinesTestLogger.TestLogReceived -= OnGameTestEventReceived;
            
            // Clearing the view makes GameView null, so the state queries return false after
            // teardown.
            gameView = null;
        }

        /// <summary>
        /// Null when GameView is null; a view that is not a BaseSlotGame makes the explicit cast
        /// throw.
        /// </summary>
        public Pulse.ServiceContainer SlotServiceContainer
        {
            get => ((Solrivex.Machines.Slots.BaseSlotGame)GameView)?.SlotServiceContainer;
        }

        /// <summary>
        /// Always returns true, so the back key is always treated as handled here: first an open
        /// contest or booster tutorial is closed if there is one; otherwise a missing or disabled
        /// top panel swallows the key; otherwise the operation completes with a return to the
        /// lobby.
        /// </summary>
        public bool HandleBackKey()
        {
            var compositeContestController = Controller?.GetChild<CompositeContestController>();

            // The three checks are tried in order and stop at the first tutorial that closes; null
            // controllers or views make a check count as not closed.
            if (compositeContestController?.GetChild<ContestController>()?.View.TryCloseContestLeaderboardTutorial() == true ||
                compositeContestController?.GetChild<GroupBoostersController>()?.View.TryCloseTutorial() == true ||
                compositeContestController?.GetChild<BoostersController>()?.View.TryCloseTutorial() == true)
            {
                return true;
            }

            if (TopPanelController == null || TopPanelController.IsDisabled) return true;

            _tutorialManager.Clear();

            // The lobby opens on the high rollers room when the top panel reports that room, and
            // on the games list otherwise.
            Complete(new
                BackToLobbyGameResult(TopPanelController.IsHighRollerRoom
                    ? LobbyPosition.HighRollersRoom
                    : LobbyPosition.Games));
            return true;
        }

        /// <summary>
        /// Shows a toast only when a level-up is required and no popup is required; gifts are
        /// refreshed after the toast only if sending notifications is possible. The configuration
        /// is returned in every case, and may be null.
        /// </summary>
        public async Task<LevelUpState> GetUnlockMachineConfiguration()
        {
            LevelUpState unlockResult = await _levelUpService.GetUnlockForCurrentLevelConfiguration()
                .ConfigureAwait(false);

            if (unlockResult != null && unlockResult.IsLevelUpRequired && !unlockResult.SomePopupRequired)
            {
                await _levelUpService.ToastUnlockForCurrentLevel(unlockResult, TopPanelController.GetView() as ILevelUpNotificationView);
                if (_celebrateWithFriendsService.SentNotificationsPossible())
                {
                    await _celebrateWithFriendsService.RefreshGifts(true, true).ConfigureAwait(false);
                }
            }

            return unlockResult;
        }

        /// <summary>
        /// The delayed-close switch comes from client properties and defaults to false when the key
        /// is absent.
        /// </summary>
        public async Task<LevelUpResult> TryUnlockMachine(LevelUpState levelUpConfiguration, Action<bool> beforePopupAction,
            bool isHigherBetsAvailable)
        {
            bool closeAfterDelay = _clientProperties.Get("levelup.delayClose.enabled", false);
            LevelUpResult res = await _levelUpService
                .UnlockForCurrentLevel(levelUpConfiguration, Context, TopPanelController.GetView() as ILevelUpNotificationView,
                    beforePopupAction, closeAfterDelay, isHigherBetsAvailable).ConfigureAwait(false);
            // Next-level content is downloaded after every unlock attempt, whatever its result.
            _levelUpService.DownloadForNextLevel();
            // If the unlock result names a different machine, the operation completes so the
            // caller moves to it; the scheduled action is then left for Complete to hand over.
            // Otherwise the scheduled action is run here and cleared.
            if (res != null && res != LevelUpResult.Empty && res.Machine != null && res.Machine.Id != MachineInfo.Id)
            {
                Complete(new GoToMachineGameResult(res.Machine, false));
            }
            else if (_scheduledAction != null)
            {
                await _scheduledAction().ConfigureAwait(false);
                _scheduledAction = null;
            }

            return res;
        }

        /// <summary>
        /// Asks the re-buy service only when the feature is enabled, the current game is listed and
        /// popup mode is on; otherwise returns a new, default ReBuyFreeSpinsResult.
        /// </summary>
        public async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins(ISpinResponse response, Pulse.ServiceContainer container)
        {
            var session = container.GetService<SlotSession>();
            bool isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
            bool isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
            // The games list is a semicolon-separated property. For example "slotA;slotB" splits
            // into two ids, and a session with GameId "slotB" passes the Contains check; when the
            // key is absent the list is null and the check fails.
            var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                ? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';')
                : null;
            var res = new ReBuyFreeSpinsResult();

            if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && isPopup)
            {
                res = await _reBuyFreeSpinsService.TryReBuyFreeSpins(Context, response, container).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Uses the same gates as TryReBuyFreeSpins except that popup mode must be off, so for a
        /// given configuration at most one of the two re-buy paths can run. Returns Failed when the
        /// gates do not pass.
        /// </summary>
        public async Task<PaymentStatus> StartPaymentOperation(int freeSpinsCount, double price, Pulse.ServiceContainer container, ISpinResponse response)
        {
            // Must be set before Purchase, because ReBuyFreeSpinsSuccessHandler reads the
            // container when the payment succeeds.
            _container = container;
            Context.ViewContext.ShowSpinner();
            var session = container.GetService<SlotSession>();
            bool isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
            bool isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
            var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                ? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';')
                : null;
            var status = PaymentStatus.Failed;

            if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
            {
                // The payment option comes from the spin response's re-buy info; Id and Price are
                // read with Value, which throws InvalidOperationException if either is null, while
                // StartValue and EndValue fall back to zero.
                var responseOption = response.FreeSpinReBuyInfo.PaymentOption;

                PaymentOptionDTO option = new PaymentOptionDTO
                {
                    Id = responseOption.Id.Value,
                    Type = responseOption.Type,
                    StartValue = responseOption.StartValue.GetValueOrDefault(),
                    DiscountInPercent = responseOption.DiscountInPercent,
                    EndValue = responseOption.EndValue.GetValueOrDefault(),
                    Price = responseOption.Price.Value,
                    ProviderProductId = responseOption.ProviderProductId,
                    Platform = responseOption.Platform,
                    ContributionPoints = responseOption.ContributionPoints,
                    Subscription = responseOption.Subscription,
                    Fake = responseOption.Fake,
                    Enabled = responseOption.Enabled,
                    Default = responseOption.Default
                };

                // The success handler and the failure override are scoped to this one purchase;
                // leaving the using blocks removes them after the analytics scope is disposed.
                using (_paymentSituationsFacade.WithSuccessHandler(ReBuyFreeSpinsSuccessHandler))
                {
                    using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
                    {
                        using (new RebuyPaymentAnalytics(_paymentService, option, _analyticsService, _fbLogger))
                        {
                            // The option id is passed as the third argument together with the
                            // re-buy payment source.
                            status = await _paymentService.Purchase(option, PaymentSource.FreeSpinReBuy, option.Id).ConfigureAwait(false);
                        }
                    }
                }
            }
            Context.ViewContext.HideSpinner();

            return status;
        }
        
        /// <summary>
        /// Builds a new option from the given one and buys it only when buy-feature is enabled for
        /// the current game; otherwise returns Failed. The spinner is shown for the purchase and
        /// hidden afterwards.
        /// </summary>
        public async Task<PaymentStatus> StartBuyFeaturePaymentOperation(Pulse.ServiceContainer container, PaymentOptionDTO responseOption)
        {
            _container = container;
            Context.ViewContext.ShowSpinner();
            var session = container.GetService<SlotSession>();
            var status = PaymentStatus.Failed;

            if (_clientProperties.IsBuyFeatureEnabled(session.GameId))
            {
                PaymentOptionDTO option = new PaymentOptionDTO
                {
                    Id = responseOption.Id,
                    Type = responseOption.Type,
                    StartValue = responseOption.StartValue,
                    DiscountInPercent = responseOption.DiscountInPercent,
                    EndValue = responseOption.EndValue,
                    Price = responseOption.Price,
                    ProviderProductId = responseOption.ProviderProductId,
                    Platform = responseOption.Platform,
                    ContributionPoints = responseOption.ContributionPoints,
                    Subscription = responseOption.Subscription,
                    Fake = responseOption.Fake,
                    Enabled = responseOption.Enabled,
                    Default = responseOption.Default
                };

                // Same scoped handler setup as the re-buy purchase, but success starts the
                // purchase-successful child operation instead of editing the spin response.
                using (_paymentSituationsFacade.WithSuccessHandler(BuyFeatureSuccessHandler))
                {
                    using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
                    {
                        using (new BuyFeaturePaymentAnalytics(_paymentService, option, _analyticsService, _fbLogger))
                        {
                            status = await _paymentService.Purchase(option, PaymentSource.BuyFeature, option.Id).ConfigureAwait(false);
                        }
                    }
                }
            }
            Context.ViewContext.HideSpinner();

            return status;
        }

        /// <summary>
        /// Task.WhenAll over a single task; it completes when the child operation does.
        /// </summary>
        private async System.Threading.Tasks.Task BuyFeatureSuccessHandler(FinishedPurchaseDTO purchase, IOperationContext context)
        {
            await Task.WhenAll(
                Context.StartChildOperation<PurchaseSuccessfulOperation>(purchase))
                .ConfigureAwait(false);
        }
        
        /// <summary>
        /// Used as the override for server transaction failures in both purchase paths.
        /// </summary>
        private System.Threading.Tasks.Task DisplayPurchaseFailed()
        {
            return Context.StartChildOperation<VipPurchaseFailedOperation>();
        }

        /// <summary>
        /// Edits the state machine's current spin response in place so that it reads as the start
        /// of a paid free-spins round; it depends on _container set by the purchase method.
        /// </summary>
        private System.Threading.Tasks.Task ReBuyFreeSpinsSuccessHandler(FinishedPurchaseDTO purchase, IOperationContext context)
        {
            GameStateMachine<ISpinResponse> gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var rebuyInfo = _container.GetService<RebuyInfoComponent>();

            // A response without free-spins info gets a new one that marks the start and records
            // the re-buy origin; an existing one only has its event set to started.
            if (gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
            {
                gameStateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo
                {
                    Event = "started",
                    InitialFrom = "RE_BUY"
                };
            }
            else
            {
                gameStateMachine.CurrentResponse.FreeSpinsInfo.Event = "started";
            }

            // A missing group is created with zero count, and named by the rebuy component when
            // that component exists, or "free" otherwise.
            if (gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup == null)
            {
                gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup = new FreeSpinsGroup
                {
                    Name = rebuyInfo == null ? "free" : rebuyInfo.GetFreeSpinsName(),
                    Marker = "FSP",
                    Count = 0
                };
            }
            else
            {
                if (rebuyInfo != null)
                {
                    gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name = rebuyInfo.GetFreeSpinsName();
                    gameStateMachine.CurrentResponse.FreeSpinsInfo.Name = rebuyInfo.GetFreeSpinsName();
                }
            }

            // The round's name is then taken from the payment option's name, overwriting any name
            // set above.
            gameStateMachine.CurrentResponse.FreeSpinsInfo.Name = gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Name;
            gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded = gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount;

            FreeSpinsGroup group = gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
            gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = 0;
            // Adds the bought spins to the group and resets the used count. Example: a group with
            // Count 3 and SpinCount 10 ends with Count 13 and UsedCount 0, while FreeSpinsAdded is
            // 10 and TotalFreeSpins is 0.
            group.Count += gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount;
            gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = 0;

            // Special symbol groups from the re-buy info replace the response's groups only when
            // they are present.
            if (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpecialSymbolGroups != null)
            {
                gameStateMachine.CurrentResponse.SpecialSymbolGroups = gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpecialSymbolGroups;
            }

            // A zero delay gives an already finished task, since the handler does all its work
            // synchronously.
            return System.Threading.Tasks.Task.Delay(0);
        }

        public async Task ShowSomethingWentWrong()
        {
            await _somethingWentWrong.ShowSomethingWentWrong(Context).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Does nothing when no game view is loaded; ActivateGame below is the matching call.
        /// </summary>
        public void DeactivateGame()
        {
            if (GameView != null)
            {
                GameView.Active = false;
            }
        }

        public void ActivateGame()
        {
            if (GameView != null)
            {
                GameView.Active = true;
            }
        }

        /// <summary>
        /// Ignored once the operation has completed, and for views that are not BaseSlotGame.
        /// </summary>
        public void UpdateBets()
        {
            if (IsCompleted)
            {
                return;
            }

            if (GameView is BaseSlotGame view)
            {
                view.UpdateBets();
            }
        }
        
        /// <summary>
        /// True during a bonus, a respin, or free spins whose event is not "finished"; false before
        /// the state machine exists.
        /// </summary>
        public bool IsFreeSpinsOrBonus()
        {
            GameStateMachine<ISpinResponse> stateMachine = GetGameStateMachine();

            if (stateMachine == null)
            {
                return false;
            }

            return stateMachine.CurrentResponse.IsBonus ||
                   stateMachine.CurrentResponse.IsRespin ||
                   (stateMachine.CurrentResponse.IsFreeSpins && stateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished");
        }
        
        public bool IsBonus()
        {
            GameStateMachine<ISpinResponse> stateMachine = GetGameStateMachine();

            if (stateMachine == null)
            {
                return false;
            }

            // Either the response flag or one of the three bonus states is enough.
            return stateMachine.CurrentResponse.IsBonus ||
                   GameInState("beginBonus", "endBonus", "bonus");
        }

        /// <summary>
        /// Answers from the free-spins info when the response is in free spins, and otherwise from
        /// a fixed list of popup, bonus and scatter states.
        /// </summary>
        public bool IsLightningOrBonus()
        {
            GameStateMachine<ISpinResponse> stateMachine = GetGameStateMachine();

            if (stateMachine == null)
            {
                return false;
            }

            if (stateMachine.CurrentResponse.IsFreeSpins)
            {
                // Respins handled as a regular feature never count, whatever the state.
                bool isRegularRefin = IsRespinsAsRegularFeature(stateMachine.CurrentResponse);
                if (isRegularRefin)
                {
                    return false;
                }

                // Inside free spins only the "freeRespin" kind can count; any other name returns
                // false without checking the state list below.
                if (stateMachine.CurrentResponse?.FreeSpinsInfo?.Name != "freeRespin")
                {
                    return false;
                }

                // An event that is neither "finished" nor "started", null included, counts as
                // being inside the round.
                if (stateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished" &&
                    stateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
                {
                    return true;
                }

                // After the round has finished it still counts until the game is back in a regular
                // spin, request or auto-spin state.
                if (stateMachine.CurrentResponse.FreeSpinsInfo?.Event == "finished")
                {
                    return !GameInState("regularSpin", "accelerate", "waitRequest",
                        "makeRequest", "AutoSpin");
                }

                // A round that has just started counts once the free spin or its request is under
                // way; otherwise the state list below decides.
                if (stateMachine.CurrentResponse.FreeSpinsInfo?.Event == "started")
                {
                    if (GameInState("freeSpin", "accelerate", "waitRequest", "makeRequest"))
                    {
                        return true;
                    }
                }
            }

            return GameInState("reBuyFreeSpinsPopup", "beginFreeSpins", "beginFreeSpinsPopup",
                "beginBonus", "endBonus", "bonus", "endFreeSpinsPopup", "bonusRecovery", "beginScatter",
                "scatter");
        }

        /// <summary>
        /// True only when the current response carries the regular-feature respin group.
        /// </summary>
        public bool IsSpecificReSpins()
        {
            GameStateMachine<ISpinResponse> stateMachine = GetGameStateMachine();
            if (stateMachine == null) return false;

            bool isRegularRefin = IsRespinsAsRegularFeature(stateMachine.CurrentResponse);
            
            return isRegularRefin;
        }

        private bool IsRespinsAsRegularFeature(ISpinResponse response)
        {
            IList<SpecialSymbolGroup> groups = response?.SpecialSymbolGroups;
            // A null response, null groups or an empty list all mean no such feature.
            if (groups == null || groups.Count == 0)
                return false;

            return groups.Any(p => p.Type == RespinsAsRegularFeature);
        }

        /// <summary>
        /// With baseGameOnly set, only rounds started from the base game or a static module count.
        /// Example: a running round with InitialFrom "RE_BUY" is true by default and false when
        /// baseGameOnly is true.
        /// </summary>
        public bool IsFreeSpins(bool baseGameOnly = false)
        {
            GameStateMachine<ISpinResponse> stateMachine = GetGameStateMachine();

            if (stateMachine == null)
            {
                return false;
            }

            return stateMachine.CurrentResponse.IsFreeSpins && stateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished" && (!baseGameOnly || stateMachine.CurrentResponse.FreeSpinsInfo?.InitialFrom == "BASE_GAME" || stateMachine.CurrentResponse.FreeSpinsInfo?.InitialFrom == "STATIC_MODULE");
        }
        
        /// <summary>
        /// True for a respin response, or for a "freeRespin" round whose event is not "finished".
        /// </summary>
        public bool IsRespins()
        {
            GameStateMachine<ISpinResponse> stateMachine = GetGameStateMachine();

            if (stateMachine == null)
            {
                return false;
            }

            return stateMachine.CurrentResponse.IsRespin ||
                   (stateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin" &&
                    stateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished");
        }
        
        /// <summary>
        /// Same rules as the free-spins part of IsLightningOrBonus but for every kind of free
        /// spins, and the closing state list also includes "endScatter".
        /// </summary>
        public bool IsInFreeSpinsOrBonusPopup()
        {
            GameStateMachine<ISpinResponse> stateMachine = GetGameStateMachine();

            if (stateMachine == null)
            {
                return false;
            }

            if (stateMachine.CurrentResponse.IsFreeSpins)
            {
                if (stateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished" &&
                    stateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
                {
                    return true;
                }

                if (stateMachine.CurrentResponse.FreeSpinsInfo?.Event == "finished")
                {
                    return !GameInState("regularSpin", "accelerate", "waitRequest",
                        "makeRequest", "AutoSpin");
                }

                if (stateMachine.CurrentResponse.FreeSpinsInfo?.Event == "started")
                {
                    if (GameInState("freeSpin", "accelerate", "waitRequest", "makeRequest"))
                    {
                        return true;
                    }
                }
            }

            return GameInState("reBuyFreeSpinsPopup", "beginFreeSpins", "beginFreeSpinsPopup",
                "beginBonus", "endBonus", "bonus", "endFreeSpinsPopup", "bonusRecovery", "beginScatter",
                "scatter", "endScatter");
        }

        /// <summary>
        /// Free-spins names that IsFreeSpinsOrBonusPopup treats as respin rounds.
        /// </summary>
        private readonly List<string> _knownRespinTypes = new List<string> { "freeRespin", "torrid" };
        
        /// <summary>
        /// False unless the current round's name is one of the known respin types; then true only
        /// in one of the listed popup, bonus and scatter states.
        /// </summary>
        public bool IsFreeSpinsOrBonusPopup()
        {
            GameStateMachine<ISpinResponse> stateMachine = GetGameStateMachine();

            if (stateMachine?.CurrentResponse?.FreeSpinsInfo?.Name is null ||
                _knownRespinTypes.Contains(stateMachine.CurrentResponse.FreeSpinsInfo.Name) == false)
            {
                return false;
            }

            return GameInState("reBuyFreeSpinsPopup", "beginFreeSpins", "beginFreeSpinsPopup",
                "beginBonus", "endBonus", "bonus", "endFreeSpinsPopup", "bonusRecovery", "beginScatter",
                "scatter");
        }

        /// <summary>
        /// Null until the game view exists and reports it is initialized, which makes every query
        /// above return false during loading and after teardown.
        /// </summary>
        private GameStateMachine<ISpinResponse> GetGameStateMachine()
        {
            if (GameView != null && GameView.IsInitialized)
            {
                GameStateMachine<ISpinResponse> stateMachine = ((reelengine.pcl.ISlotGame)GameView).GetGameStateMachine();
                return stateMachine;
            }

            return null;
        }

        /// <summary>
        /// True when any active state in the state machine tree has one of the given ids; false
        /// when there is no state machine.
        /// </summary>
        public bool GameInState(params string[] states)
        {
            GameStateMachine<ISpinResponse> gameStateMachine = GetGameStateMachine();

            return gameStateMachine != null &&
                   gameStateMachine.RootState.AnyActiveState(st =>
                       st == null || states.Contains(st.Id));
        }

        /// <summary>
        /// Reward popups may appear only while the game is idle or in a regular spin.
        /// </summary>
        public bool CanShowRewardPopup()
        {
            return GameInState("idle", "regularSpin");
        }

        /// <summary>
        /// Actions arriving after completion or without a game view are dropped.
        /// </summary>
        public void ScheduleAction(Func<System.Threading.Tasks.Task> popupAction)
        {
            if (IsCompleted || GameView == null)
            {
                return;
            }

            if (CanShowRewardPopup())
            {
                // The action is started without being awaited, so ScheduleAction returns before
                // the popup finishes.
                popupAction.Invoke().ConfigureAwait(false);
            }
            else
            {
                // Only one action is kept: a later call replaces an earlier one that has not run
                // yet.
                _scheduledAction = popupAction;
            }
        }
    }
}
