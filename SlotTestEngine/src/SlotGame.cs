/*
 * Sets up a fullscreen 2D game host: the constructor prepares projection, viewport, touch input
 * and splash content, and OnInitialize then builds the root scene node, a coin overlay and the
 * splash, initializes the bootstrapper's dependency-injection scope, and runs a startup operation
 * followed by a game operation for the configured machine id. Splash and restart methods first
 * switch to the game's context through SwitchContext. Touch gestures that nothing has accepted are
 * forwarded to the root node. Restart shows the splash again, opens a fresh child lifetime scope
 * and reruns the startup operation, while lobby pause and resume subscriptions are routed to the
 * base game's events.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Logging;
using Solrivex.Common.Operations;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Lobby.Common;
using Solrivex.Lobby.Lobby;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Game.Dto;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Graphics.States;
using Pulse.Input;
using Pulse.Platform;
using Pulse.Scene;
using Pulse.Storage;
using MetroLog;
using System.Threading;
using Autofac.Core;

namespace SlotTestEngine
{
    public class SlotGame : Game, IGameRelauncher, ISolrivexGame, Solrivex.Features.Common.IContextHolder, Solrivex.Lobby.Lobby.IAppPauseResumeEvents, IDisplayConfigurationGame
    {
        /// <summary>
        /// Becomes the Id of the Machine passed to the game operation in OnInitialize.
        /// </summary>
        private readonly String _gameId;
        /// <summary>
        /// Owns the root lifetime scope behind RootScope and is disposed together with this game.
        /// </summary>
        private readonly SlotOnlyBootstrapper _slotOnlyBootstrapper;
        private Node _rootNode;
        
        private ResourceManager _resourceManager;
        private INavigationStack _navigationStack;

        /// <summary>
        /// Kept as a field so InitTouch can give the touch translator the same viewport that
        /// rendering uses.
        /// </summary>
        private readonly RasterizerDescription _description;
        private ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;

        // Splash screen related data
        private ContentManager _splashContent;
        private AnimatedSplash _splash;
        private IContentManager _spinerContent;

        /// <summary>
        /// The order matters: the coordinate provider must exist before DisplayConfiguration reads
        /// its height, and DisplayConfiguration must exist before the projection, the viewport and
        /// InitTouch use its game coordinate system.
        /// </summary>
        public SlotGame(string gameId, IPlatform platform, SlotOnlyBootstrapper slotOnlyBootstrapper, ICoordinateSystemInfoProvider coordinateSystemInfoProvider = null) : base(platform)
        {
            _gameId = gameId;
            _slotOnlyBootstrapper = slotOnlyBootstrapper;

            GameView.Fullscreen = true;

            GameView.KeepScreenOn = true;
      
            SetupCoordinateSystemProvider(coordinateSystemInfoProvider);

            GameTimer.SetDefaultPulser(this);

            DisplayConfiguration = new DisplayConfiguration(_coordinateSystemInfoProvider.CoordinateSystemHeight, Platform.GameView.CurrentDisplayMode.Size);

            RenderSupport.DefaultProjectionState = 
                GraphicsDevice.CreateState<ProjectionState>(ProjectionDescription.TwoDimensional(DisplayConfiguration.GameCoordinateSystem));
  
            // Fit maps the game coordinate system into the current display size, and both the
            // rasterizer and touch translation reuse this viewport.
            var vp = ViewPort.CreateViewPort(GameView.CurrentDisplayMode.Size, DisplayConfiguration.GameCoordinateSystem, AspectMode.Fit);
            _description = new RasterizerDescription
            {
                ScissocTestEnable = false,
                ViewPortEnable = true,
                ViewPort = vp
            };
            RenderSupport.DefaultRasterizerState = GraphicsDevice.CreateState<RasterizerState>(_description);
            InitTouch();

            InitSplashContent();
        }

        /// <summary>
        /// A null argument makes the game create and initialize its own provider, and any other
        /// value is used as given.
        /// </summary>
        private void SetupCoordinateSystemProvider(ICoordinateSystemInfoProvider platformProvider)
        {
            if (platformProvider == null) 
            {
                var provider = new CoordinateSystemInfoProvider(); 
                provider.Initialize(this);
                _coordinateSystemInfoProvider = provider;
            }
            else
            {
                _coordinateSystemInfoProvider = platformProvider;
            }
        }

        private void InitSplashContent()
        {
            // The folder is named after the coordinate-system height, so a height of 1080 reads
            // the splash archive from 1080 combined with Lobby.
            var splashAssetsStorage = Platform.FileSystem.CreateAssetStorage(
                    System.IO.Path.Combine(
                            _coordinateSystemInfoProvider.CoordinateSystemHeight.ToString(),
                            "Lobby"));

            var zipArchive = splashAssetsStorage.CreateZipArchive("splash.zip", false);
            IStorage splashStorage = new ZipStorage(zipArchive, "");

            _splashContent = new ContentManager(this, splashStorage);
        }

        private void InitTouch()
        {
            // Gesture events are raised through the game thread's synchronization context.
            var touch = new GesturesTranslator(Platform.TouchPanel, Platform.GameThreadEnvironment.SynchronizationContext);  
            touch.CoordinateSystem = this.DisplayConfiguration.GameCoordinateSystem;
            touch.ViewPort = _description.ViewPort;
            touch.Translated += OnTranslated;
            touch.GesturesGroup.LongTap.Retain();
            touch.GesturesGroup.Swipe.Retain();
        }
        
        public IDisplayConfiguration DisplayConfiguration { get; set; }

        private ILifetimeScope RootScope { get { return _slotOnlyBootstrapper.Scope; } }
  
        public ILifetimeScope CurrentScope { get; private set; }

        public IResourceManager ResourceManager { get { return _resourceManager; } }

        public async void ShowSplash(bool drawImmediately)
        {
            await SwitchContext.To(this);

            // The splash is created once and reused until HideSplash disposes it. Its draw order of
            // Int32.MinValue + 1 places it below almost every other component.
            if (_splash == null)
            {
                // Built once from the splash content manager and reused across calls until
                // HideSplash disposes it.
                _splash = new AnimatedSplash(this, _splashContent, _spinerContent, "sceneLoading.scene", "sceneCoin.scene");
                _splash.Initialize();
                _splash.DrawOrder = Int32.MinValue + 1;                
            }

            // Checking first means calling ShowSplash again, as Restart does, does not add the
            // same component twice.
            if (!HasComponent(_splash))
            {
                AddComponent(_splash); 
            }
            // Don't wait until OnRenderFrame because it might be not called.
            if (drawImmediately)
            {
                _splash.DrawImmediately();
            }
        }

        public async void HideSplash()
        {
            await SwitchContext.To(this);
            // Dispose mode releases the splash, and setting the field to null makes the next
            // ShowSplash build a new one.
            RemoveComponent(_splash, ComponentRemoveMode.Dispose);
            _splash = null;
        }

        /// <summary>
        /// Runs as async void, so each await hands control back to the game loop, and the startup
        /// operation finishes before the game operation begins.
        /// </summary>
        protected override async void OnInitialize()
        {
            // Creating Root and adding him to Game
            _rootNode = new Node(this, ContentManager) { Id = "RootNode" };

            AddComponent(RootNode);

            // Coins and the splash are added before the bootstrapper runs, so they can draw while
            // scopes and resources are still being prepared.
            InitCoins();
            ShowSplash(true);
            InitBootstrapper();

#pragma warning disable CS4014 // Warning is about missing await, which will not change the code flow
            // Resource initialization is started but not awaited, so it overlaps with creating the
            // operation context.
            RootScope.Resolve<IResourceManager>().Initialize();
#pragma warning restore CS4014 // Warning is about missing await, which will not change the code flow

            var rootContextFactory = RootScope.Resolve<IOperationContextFactory>();
            RootContext = await rootContextFactory.CreateOperationContext();

            _navigationStack = RootScope.Resolve<INavigationStack>();

            await RootContext.StartOperation<TestStartupOperation>();

            var machine = new Machine() { Id = _gameId };

            // The child context is disposed once the game operation's task completes.
            using (var gameContext = await RootContext.StartChildContext())
            {
                var game = gameContext.InitOperation<TestGameOperation>(machine);
                await gameContext.StartOperation(game);
            }
        }

        public CoinsHolder CoinsHolder
        {
            get;
            private set;
        }

        private void InitCoins()
        {
            // The lambda reads CurrentScope lazily, so the holder sees the scope set by
            // InitBootstrapper and any newer scope created by Restart.
            CoinsHolder = new CoinsHolder(this, ContentManager, () => CurrentScope);
            // Int32.MaxValue - 3 puts the coins above almost every other component, the opposite
            // end from the splash.
            CoinsHolder.DrawOrder = Int32.MaxValue - 3;
            AddComponent(CoinsHolder);
        }

        public IViewContextManager ViewContextManager
        {
            get;
            set;
        }

        public IOperationContext RootContext { get; private set; }

        private void InitBootstrapper()
        {
            _slotOnlyBootstrapper.Initialize(this);
            // RootScope is the bootstrapper's Scope, so this child scope can only be opened after
            // Initialize has run.
            CurrentScope = RootScope.BeginLifetimeScope();
        }

        private void OnTranslated(AbstractTouchEvent e)
        {
            // RootNode is null until OnInitialize runs, and events already accepted by another
            // handler are not resent.
            if (RootNode != null && !e.IsAccepted)
            {
                RootNode.SendEvent(e);
            }
        }

        protected override void OnRenderFrame(GameTime time, Pulse.Graphics.Batching.Batcher batcher)
        {
            // Clearing to black before base.OnRenderFrame gives every frame a fresh background
            // under the components it draws.
            GraphicsDevice.Clear(ClearPlane.All, Pulse.Color.Black, 0f, 0);
            base.OnRenderFrame(time, batcher);
        }

        /// <summary>
        /// The base game is disposed first, then the resource manager if set, and the bootstrapper
        /// last.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
            
            if (_resourceManager != null)
            {
                _resourceManager.Dispose();
                _resourceManager = null;
            }
            _slotOnlyBootstrapper.Dispose();
        }

        public Node RootNode
        {
            get
            {
                return _rootNode;
            }
        }

        public bool HandleBackCommand()
        {
            // Before OnInitialize resolves the navigation stack, the back command is reported as
            // not handled.
            if (_navigationStack == null)
            {
                return false;
            }
            return _navigationStack.HandleBackKey();
        }

        public ICoordinateSystemInfoProvider CoordinateSystemInfoProvider
        {
            get
            {
                return _coordinateSystemInfoProvider;
            }
            set
            {
                this._coordinateSystemInfoProvider = value;
            }
        }

        async Task Start()
        {
            // Resolving from CurrentScope instead of RootScope makes a restart use the scope that
            // Restart has just created.
            var contextFactory = CurrentScope.Resolve<IOperationContextFactory>();
            RootContext = await contextFactory.CreateOperationContext().ConfigureAwait(false);
            await SwitchContext.To(this);
            // The startup operation is stored in RootOperation before it is started.
            RootOperation = RootContext.InitOperation<TestStartupOperation>();
            await RootContext.StartOperation(RootOperation);
        }

        TestStartupOperation RootOperation { get; set; }

        public async void Restart()
        {
            await SwitchContext.To(this);
            ShowSplash(true);
            // Each restart opens a new child of the bootstrapper's scope, and its resource manager
            // is initialized without waiting before Start runs.
            CurrentScope = _slotOnlyBootstrapper.Scope.BeginLifetimeScope();
            CurrentScope.Resolve<IResourceManager>().Initialize();
             await Start().ConfigureAwait(false);
        }

        /// <summary>
        /// The lobby pause and resume interface gets no events of its own; its subscriptions are
        /// forwarded to the base game's Paused and Resumed events.
        /// </summary>
        event Action Solrivex.Lobby.Lobby.IAppPauseResumeEvents.Paused
        {
            add
            {
                base.Paused += value;
            }
            remove
            {
                base.Paused -= value;
            }
        }

        event Action Solrivex.Lobby.Lobby.IAppPauseResumeEvents.Resumed
        {
            add
            {
                base.Resumed += value;
            }
            remove
            {
                base.Resumed -= value;
            }
        }
    }
}
