/*
 * Hosts the game: the constructor sets up the display configuration, root scene node, splash
 * manager and touch translation, while the dependency bootstrapper initializes on a separate task.
 * OnInitialize shows the splash, attaches the root node, coins and toasts components, then waits
 * for the bootstrapper before resolving diagnostics and the resource manager from CurrentScope and
 * running StartupOperation through the root operation context. Restart tears everything down with
 * DestroyGame, opens a fresh child lifetime scope of the bootstrapper's scope and starts again.
 * Work moves between pool tasks and the game's own context through SwitchContext, and components
 * are added only after switching to the game. Touch events reach toasts and then the root node,
 * and only while input is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Dev;
using Solrivex.Dev.TestSuite;
using Solrivex.Features.Common;
using Solrivex.Lobby.Lobby;
using Solrivex.Network;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Graphics.States;
using Pulse.Input;
using Pulse.Platform;
using Pulse.Scene;
using ViewPort = Pulse.Graphics.ViewPort;

namespace Solrivex.Lobby.Common
{
    public class SolrivexGame : Game, IGameRelauncher, IInputController, Solrivex.Lobby.Lobby.IAppPauseResumeEvents, IContextHolder, IDisplayConfigurationGame
    {
        /// <summary>
        /// Explicit interface events forward subscriptions to the base Game's Paused and Resumed
        /// events, so subscribers through the interface get the same notifications as direct
        /// subscribers.
        /// </summary>
        event Action Solrivex.Lobby.Lobby.IAppPauseResumeEvents.Paused
        {
            add => base.Paused += value;
            remove => base.Paused -= value;
        }

        event Action Solrivex.Lobby.Lobby.IAppPauseResumeEvents.Resumed
        {
            add => base.Resumed += value;
            remove => base.Resumed -= value;
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SolrivexGame");
        private readonly Bootstrapper _bootstrapper;
        private readonly ILocalFileSystem _localFileSystem;
        private readonly ISettingsManager _settingsManager;
        private readonly ISerializer _serializer;

        private Node _rootNode;
        private GameTimerPulser _gameTimerPulser;

        private IResourceManager _resourceManager;
        private INavigationStack _navigationStack;
        private ITestSuiteService _testSuiteService;
        private ITestSuiteRunner _testSuiteRunner;
        private ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;
        private GesturesTranslator _translator;
        private AppDiagnosticTracker _appDiagnostic;
        /// <summary>
        /// Completed with true when the background InitBootstrapper succeeds, or faulted with its
        /// exception; OnInitialize and DestroyGame await it before touching CurrentScope, so a
        /// failure rethrows there.
        /// </summary>
        private TaskCompletionSource<bool> _bootstrapperInitialized = new TaskCompletionSource<bool>();
        /// <summary>
        /// Completed in OnInitialize once diagnostics and the resource manager have been set up.
        /// </summary>
        private TaskCompletionSource<bool> _initializationFinished = new TaskCompletionSource<bool>();

        /// <summary>
        /// Starts false, so OnTranslated drops every touch until EnableInput is called.
        /// </summary>
        private bool _inputEnabled;

        public ISplashManager SplashManager { get; }

        public int FullRestartSpan { get; set; } = -1;

        public SolrivexGame(IPlatform platform, Bootstrapper bootstrapper, ILocalFileSystem localFileSystem, ISettingsManager settingsManager, ISerializer serializer)
            : this(platform, bootstrapper, localFileSystem, settingsManager, serializer, null)
        {
        }

        /// <summary>
        /// Order matters here: the coordinate system provider must exist before
        /// DisplayConfiguration reads its CoordinateSystemHeight, and InitTouch must run before
        /// DisplayModeChange, which writes the translator's ViewPort.
        /// </summary>
        public SolrivexGame(IPlatform platform, Bootstrapper bootstrapper, ILocalFileSystem localFileSystem, ISettingsManager settingsManager, ISerializer serializer, ICoordinateSystemInfoProvider coordinateSystemInfoProvider)
            : base(platform)
        {
            _bootstrapper = bootstrapper;
            _localFileSystem = localFileSystem;
            _settingsManager = settingsManager;
            _serializer = serializer;
            GameView.Fullscreen = true;
            GameView.KeepScreenOn = true;
            SetupCoordinateSystemProvider(coordinateSystemInfoProvider);

            _gameTimerPulser = new GameTimerPulser(this, ContentManager);
            AddComponent(_gameTimerPulser);
            // The frame pulse of this pulser becomes the default that GameTimer uses.
            GameTimer.SetDefaultPulser(_gameTimerPulser.FramePulse);

            var dm = platform.GameView.CurrentDisplayMode.Size;
            // Forces a landscape size: a 1080x1920 mode becomes 1920x1080, while a mode whose
            // width is already at least its height is kept as is.
            var displayMode = dm.Width < dm.Height ? new Size(dm.Height, dm.Width) : dm;
            DisplayConfiguration = new DisplayConfiguration(_coordinateSystemInfoProvider.CoordinateSystemHeight, displayMode);

            RenderSupport.DefaultProjectionState = GraphicsDevice.CreateState<ProjectionState>(ProjectionDescription.TwoDimensional(DisplayConfiguration.GameCoordinateSystem));

            _rootNode = new Node(this, ContentManager) { Id = "RootNode" };
            SplashManager = new SplashManager(this, RootNode, DisplayConfiguration, _coordinateSystemInfoProvider, _localFileSystem, _settingsManager, _serializer);
            // The bootstrapper is initialized off the constructor's thread; its outcome is
            // reported only through _bootstrapperInitialized, and a failure is logged as well.
            var tf = new TaskFactory();
            tf.StartNew(() =>
            {
                try
                {
                    InitBootstrapper();
                    _bootstrapperInitialized.TrySetResult(true);
                }
                catch (Exception e)
                {
                    Log.Error("InitBootstrapper failed", e);
                    _bootstrapperInitialized.TrySetException(e);
                }
            });
            InitTouch();
            DisplayModeChange(GameView.CurrentDisplayMode);
            // The current mode is applied once directly, and later changes arrive through this
            // subscription.
            GameView.DisplayModeChange += DisplayModeChange;
        }

        public Task BootstrapperInitializedTask => _bootstrapperInitialized.Task;

        private void DisplayModeChange(DisplayMode mode)
        {
            // The viewport fits the game coordinate system into the physical mode size while
            // keeping its aspect ratio.
            var vp = ViewPort.CreateViewPort(mode.Size, DisplayConfiguration.GameCoordinateSystem, AspectMode.Fit);

            // The previous default rasterizer state is disposed before its replacement is created,
            // so one must already exist when this runs.
            RenderSupport.DefaultRasterizerState.Dispose();
            var rasterizerDescription = new RasterizerDescription { ScissocTestEnable = false, ViewPortEnable = true, ViewPort = vp };
            RenderSupport.DefaultRasterizerState = GraphicsDevice.CreateState<RasterizerState>(rasterizerDescription);
            // The translator gets the same viewport as rendering, so touch positions map to the
            // same game coordinates that are drawn.
            _translator.ViewPort = rasterizerDescription.ViewPort;
        }

        /// <summary>
        /// The five-argument constructor passes null, which selects a CoordinateSystemInfoProvider
        /// initialized against this game.
        /// </summary>
        private void SetupCoordinateSystemProvider(ICoordinateSystemInfoProvider platformProvider)
        {
            if (platformProvider == null)
            {
                var coordinateSystemInfoProvider = new CoordinateSystemInfoProvider();
                coordinateSystemInfoProvider.Initialize(this);
                _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
            }
            else
            {
                _coordinateSystemInfoProvider = platformProvider;
            }
        }

        private void InitTouch()
        {
            _translator = new GesturesTranslator(Platform.TouchPanel, Platform.GameThreadEnvironment.SynchronizationContext);
            _translator.CoordinateSystem = DisplayConfiguration.GameCoordinateSystem;
            _translator.Translated += OnTranslated;

            _translator.GesturesGroup.LongTap.Retain();
            _translator.GesturesGroup.Swipe.Retain();
        }

        public IDisplayConfiguration DisplayConfiguration { get; set; }

        /// <summary>
        /// Bootstrapper-level scope; CurrentScope is a child of it, created in InitBootstrapper and
        /// recreated on each Restart.
        /// </summary>
        private ILifetimeScope RootScope => _bootstrapper.Scope;

        public ILifetimeScope CurrentScope { get; private set; }

        public IResourceManager ResourceManager => _resourceManager;

        public void DisableInput()
        {
            _inputEnabled = false;
        }

        public void EnableInput()
        {
            _inputEnabled = true;
        }

        private async Task ShowDebugPanel()
        {
        }

        /// <summary>
        /// The splash is shown from a pool task, the root node is added in the game's context, and
        /// coins and toasts are created on a pool task again, each switching back to the game only
        /// to add its component.
        /// </summary>
        protected override async void OnInitialize()
        {
            Solrivex.Common.TrackEventUtil.StartGameTime = Solrivex.Common.TrackEventUtil.GetTimeStamp();
            await SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);
            await SplashManager.ShowSplash(false).ConfigureAwait(true);
            Log.Info("Splash shown");
            await SwitchContext.To(this);
            AddComponent(RootNode);
            Log.Info("Added root node");
            await SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);
            await InitCoins().ConfigureAwait(true);
            Log.Info("Coins initialized");
            await InitToasts().ConfigureAwait(true);
            Log.Info("Toasts initialized");

            // If the bootstrapper faulted, its exception is rethrown here and nothing below runs.
            await _bootstrapperInitialized.Task.ConfigureAwait(false);
            Log.Info("Waiting Bootstrapper finished");
            _appDiagnostic = CurrentScope.Resolve<AppDiagnosticTracker>();
            // The launch and coordinate-height tracking tasks are started but not awaited, so
            // startup does not wait for them.
            _appDiagnostic?.TrackLaunch().ConfigureAwait(false);
            Log.Info("AppDiagnostic tracked");
            _appDiagnostic?.TrackCoordinateSystemHeight().ConfigureAwait(false);
            Log.Info("Coordinate system height tracked");
            _resourceManager = CurrentScope.Resolve<IResourceManager>();
            _resourceManager.Initialize();
            Log.Info("ResourceManager initialized");
            _initializationFinished.TrySetResult(true);

            // Creates RootContext here; the FillRootContext call inside Start then returns early
            // because RootContext is already set.
            await FillRootContext();
            await Start().ConfigureAwait(false);
            Log.Info("Finished");
        }

        public ToastHolder Toasts { get; private set; }
        public CoinsHolder CoinsHolder { get; private set; }

        /// <summary>
        /// The scope factory reads CurrentScope each time it is called, so after Restart the holder
        /// sees the new scope.
        /// </summary>
        private async Task InitToasts()
        {
            Toasts = new ToastHolder(this, ContentManager, () => CurrentScope);
            // MaxValue - 2 orders toasts above the coins holder at MaxValue - 3.
            Toasts.DrawOrder = Int32.MaxValue - 2;
            Toasts.Initialize();
            await SwitchContext.To(this);
            AddComponent(Toasts);
        }

        private async Task InitCoins()
        {
            CoinsHolder = new CoinsHolder(this, ContentManager, () => CurrentScope);
            CoinsHolder.DrawOrder = Int32.MaxValue - 3;
            CoinsHolder.Initialize();
            await SwitchContext.To(this);
            AddComponent(CoinsHolder);
        }

        /// <summary>
        /// Switches to the game's context before hiding the spinner of the root context's view.
        /// </summary>
        private async Task HideSpinner(IOperationContext rootContext)
        {
            await SwitchContext.To(this);
            rootContext.ViewContext.HideSpinner();
        }

        /// <summary>
        /// Runs both on first launch and after every Restart, always against whatever CurrentScope
        /// is at entry.
        /// </summary>
        protected virtual async Task Start()
        {
            _gameTimerPulser.Active = true;
            var lifetimeScope = CurrentScope;

            var scopeDisposed = false;
            // When the scope is disposed, this action sets the flag, so an exception that arrives
            // after disposal, such as during a Restart, is logged only as a warning.
            lifetimeScope.Disposer.AddInstanceForDisposal(new DisposeAction(() => scopeDisposed = true));

            // Kept so HandleBackCommand and HandleSpaceCommand can forward keys once startup has
            // begun.
            _navigationStack = lifetimeScope.Resolve<INavigationStack>();

            var restart = false;
            try
            {
                await ShowDebugPanel().ConfigureAwait(false);

                await FillRootContext().ConfigureAwait(false);

                // Stored so DestroyGame can mark the running startup operation as closing.
                RootOperation = RootContext.InitOperation<StartupOperation>();

                // A RestartNeededException from the startup operation triggers a full Restart
                // after the try block. Other exceptions are logged as errors, or only as a warning
                // if the scope was already disposed.
                await RootContext.StartOperation<StartupOperation>(RootOperation).ConfigureAwait(false);
            }
            catch (RestartNeededException e)
            {
                restart = true;
                Log.Error("Restart initiated", e);
            }
            catch (Exception e)
            {
                if (scopeDisposed)
                {
                    Log.Warn("Ignoring exception if lifetime scope is already disposed", e);
                }
                else
                {
                    Log.Error("Startup operation failed", e);
                }
            }

            // Restart is called after the try block, so its own failures are not caught by these
            // handlers.
            if (restart)
            {
                Restart();
            }
        }

        /// <summary>
        /// Does nothing while a RootContext exists; DestroyGame sets it to null, so the next Start
        /// builds a new one.
        /// </summary>
        private async Task FillRootContext()
        {
            if (RootContext != null)
                return;

            var lifetimeScope = CurrentScope;
            var operationContextManager = lifetimeScope.Resolve<IOperationContextFactory>();

            RootContext = await operationContextManager.CreateOperationContext(false).ConfigureAwait(false);
        }

        /// <summary>
        /// Restart order: track the restart, switch to the game, destroy the current game and its
        /// scope, show the splash, open a new child scope, re-resolve the resource manager and
        /// diagnostics, then Start again.
        /// </summary>
        public async void Restart()
        {
            Solrivex.Common.TrackEventUtil.StartGameTime = Solrivex.Common.TrackEventUtil.GetTimeStamp();

            await _appDiagnostic.TrackRestart().ConfigureAwait(false);

            await SwitchContext.To(this);
            await DestroyGame().ConfigureAwait(false);

            await SplashManager.ShowSplash(false).ConfigureAwait(true);
            CurrentScope = _bootstrapper.Scope.BeginLifetimeScope();
            _resourceManager = CurrentScope.Resolve<IResourceManager>();
            _resourceManager.Initialize();
            _appDiagnostic = CurrentScope.Resolve<AppDiagnosticTracker>();

            await Start().ConfigureAwait(false);
        }

        public virtual async Task DestroyGame()
        {
            // Set first and left set for the rest of this call.
            IsDestroying = true;
            // Waits for the bootstrapper so that CurrentScope exists before it is used below.
            await _bootstrapperInitialized.Task.ConfigureAwait(false);
            if (RootOperation != null)
            {
                RootOperation.Closing = true;
            }

            await SwitchContext.To(this);
            if (Toasts != null)
            {
                Toasts.Deinit();
            }

            if (CoinsHolder != null)
            {
                CoinsHolder.Deinit();
            }

            if (RootContext != null)
            {
                // The context is cancelled before it is disposed, then cleared so FillRootContext
                // creates a fresh one.
                RootContext.Cancel();
                RootContext.Dispose();
                RootContext = null;
            }

            RootNode?.RemoveAllChildren();
            DisposeResourceManager();

            if (CurrentScope != null)
            {
                // Every registered async disposable in the scope is disposed and awaited in turn
                // before the scope itself is disposed; with none registered the loop does nothing.
                foreach (var d in CurrentScope.Resolve<IEnumerable<Solrivex.Common.Services.IAsyncDisposable>>())
                    await d.DisposeAsync().ConfigureAwait(false);
                CurrentScope.Dispose();
            }
        }

        public bool IsDestroying { get; set; }
        protected StartupOperation RootOperation { get; set; }
        public IViewContextManager ViewContextManager { get; set; }
        public IOperationContext RootContext { get; protected set; }

        /// <summary>
        /// Runs on the background task started in the constructor, so CurrentScope is first
        /// assigned from that task.
        /// </summary>
        private void InitBootstrapper()
        {
            Log.Info("Before InitBootstrapper");
            _bootstrapper.Initialize(this);
            CurrentScope = RootScope.BeginLifetimeScope();
            Log.Info("After InitBootstrapper");
        }

        /// <summary>
        /// A touch goes to toasts first, and the root node gets it only if the toasts left it
        /// unaccepted; the test suite service records every touch that passes the input check.
        /// </summary>
        private void OnTranslated(AbstractTouchEvent e)
        {
            if (!_inputEnabled)
                return;
            if (Toasts != null && !e.IsAccepted)
                Toasts.SendEvent(e);
            if (RootNode != null && !e.IsAccepted)
                RootNode.SendEvent(e);
            _testSuiteService?.AddTouch(e);
        }

        protected override void OnRenderFrame(GameTime time, Batcher batcher)
        {
            // Clears all planes to black before the base class renders the components.
            GraphicsDevice.Clear(ClearPlane.All, Color.Black, 0, 0);
            base.OnRenderFrame(time, batcher);
        }

        /// <summary>
        /// The base class is disposed first, then the resource manager, the scope and the
        /// bootstrapper; the splash is hidden and the default rasterizer state released last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Info("SolrivexGame.Dispose");
            if (_appDiagnostic != null)
                _appDiagnostic.TrackDispose();
            base.Dispose(disposing);
            DisposeResourceManager();
            if (CurrentScope != null)
                CurrentScope.Dispose();
            _bootstrapper?.Dispose();
            SplashManager?.HideSplash();
            RenderSupport?.DefaultRasterizerState?.Dispose();
            Log.Info("SolrivexGame.Dispose finished");
        }

        /// <summary>
        /// Safe to call repeatedly: the field is cleared after disposal, so a second call does
        /// nothing.
        /// </summary>
        protected void DisposeResourceManager()
        {
            if (_resourceManager != null)
            {
                _resourceManager.Dispose();
                _resourceManager = null;
            }
        }

        public Node RootNode
        {
            get { return _rootNode; }
        }

        public GameTimerPulser GameTimerPulser
        {
            get { return _gameTimerPulser; }
        }

        public ICoordinateSystemInfoProvider CoordinateSystemInfoProvider
        {
            get { return _coordinateSystemInfoProvider; }
            set { _coordinateSystemInfoProvider = value; }
        }

        public bool HandleBackCommand()
        {
            // Reports the key as handled while the bootstrapper is not initialized, and as not
            // handled when Start has not yet resolved the navigation stack.
            if (!_bootstrapper.Initialized)
                return true;

            if (_navigationStack == null)
            {
                return false;
            }

            _testSuiteService?.AddHandleBackKey();
            return _navigationStack.HandleBackKey();
        }

        /// <summary>
        /// Uses the same readiness checks as HandleBackCommand, but records nothing with the test
        /// suite service.
        /// </summary>
        public bool HandleSpaceCommand()
        {
            if (!_bootstrapper.Initialized)
                return true;

            if (_navigationStack == null)
            {
                return false;
            }

            return _navigationStack.HandleSpaceKey();
        }
    }
}
