/*
 * Builds the lobby screen as a composite of child controllers: the lobby itself, a horizontal top
 * panel, an intercom launcher, and one child for each enabled feature that carries a lobby child
 * config. Feature children are rebuilt when client properties, indicator positions or
 * authorization change, and are brought up late when a feature's patch and resource bundle both
 * become ready. Initialization waits for app loading, retrying through no-internet and
 * server-error screens, then wires view events and starts login after the splash is hidden. Most
 * of the rest runs the hourly bonus: a countdown driven by a game timer under _syncLock,
 * collection with or without an ad that doubles the reward, and resyncing with the server when
 * collection fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Intercom;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Services;
using Solrivex.Features.Common.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.HourlyBonus;
using Solrivex.Features.HourlyBonus.ClientEvents;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.HourlyBonus.UI;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Features.Inbox.UI.Controllers.Intercom;
using Solrivex.Features.Login;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Login.UI;
using Solrivex.Features.Tutorial;
using Solrivex.Features.VideoAds;
using Solrivex.Features.Vip.Services;
using Solrivex.Features.Toasts;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby
{
    public partial class LobbyCompositeController : CompositeController<ShowLobbyOperation, Node>
    {
        #region Fields

        /// <summary>
        /// One logger is shared by all instances and is used for progress and timing messages.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LobbyCompositeController>();

        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAnalyticsService _analytics;
        private readonly IToastShower _toastShower;
        private readonly IVideoAdsService _videoAdsService;
        private readonly IAdsInAppService _adsInAppService;
        private readonly IDataRefresher _dataRefresher;

        /// <summary>
        /// Cached in Initialization from the lobby child, so every bonus method that touches
        /// _lobbyView assumes Initialization has already run.
        /// </summary>
        private LobbyView _lobbyView;
        /// <summary>
        /// Ticks the bonus countdown. It is created, started, stopped and cleared only inside
        /// _syncLock, because StartBonusTimer touches it from a marshalled callback while
        /// SwitchToCollectMode and OnStop may run elsewhere.
        /// </summary>
        private GameTimer _gameTimer;
        /// <summary>
        /// Milliseconds left until the next hourly bonus can be collected, recomputed from the
        /// service clock on each tick and set to 0 in collect mode.
        /// </summary>
        private long _bonusCountDown;
        private ITopPanel _topPanel;
        private readonly ISplashManager _splashManager;
        private readonly IDelayedInitialization _delayedInitialization;
        private readonly INavigationStack _navigationStack;
        private readonly IVipManager _vipManager;
        private readonly IHourlyBonusService _hourlyBonusService;
        private readonly IHourlyBonusClientEvents _hourlyBonusClientEvents;
        private readonly IAppLifetimeEventsHandler _appLifetime;
        private readonly ITutorialManager _tutorialManager;
        private readonly IFeatureFactory _featureFactory;
        private readonly IClientProperties _clientProperties;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IIndicatorsPositionsManager _indicatorsPositionsManager;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly IAppState _appState;
        private readonly IFlowCoordinator _flowCoordinator;

        /// <summary>
        /// Last VIP tier seen by OnUserChanged. It starts as null, so the first user change with a
        /// non-null tier always triggers a progressive data refresh.
        /// </summary>
        private string _lastTier;
        /// <summary>
        /// Back key handler for whichever bonus popup is open; null when none is registered, so
        /// UnregisterBackKeyHandler can be called more than once.
        /// </summary>
        private ActionTaskBackKeyHandler _hourlyBonusBackKeyHandler;
        private readonly object _syncLock = new object();
        /// <summary>
        /// While true, OnHourlyBonusChanged ignores service updates so a collection in progress is
        /// not redrawn halfway through; see StopUpdateHourlyBonus.
        /// </summary>
        private bool _stopUpdate = false;
        private LoadingSyncronizer _loadingSyncronizer;
        private IIntercom _intercom;
        private ITutorialManagerLobby _tutorialManagerLobby;
        /// <summary>
        /// Enabled features that have a lobby child config. Every entry is guaranteed a non-null
        /// LobbyCompositeChildConfig, which lets ChildControllerTypes and
        /// GetRootViewForCompositeChild use it without null checks.
        /// </summary>
        private List<IFeature> _childrenFromFeatures;
        /// <summary>
        /// Enabled features that declare a scroll plugin type. Filled once in the constructor and,
        /// unlike _childrenFromFeatures, not rebuilt on later updates.
        /// </summary>
        private List<IFeature> _scrollPluginFeatures;
        private bool _isAdsInApp = false;

        #endregion

        #region Construction

        /// <summary>
        /// Stores the injected services, subscribes to the events that reshape the children, and
        /// builds the two feature lists before the base class asks for ChildControllerTypes.
        /// </summary>
        public LobbyCompositeController(Node view, ShowLobbyOperation operation,
            IAuthorizationHolder authorizationHolder,
            IBalanceUpdater balanceUpdater,
            IUserInfoHolder userInfoHolder,
            IAnalyticsService analytics,
            IToastShower toastShower,
            IVideoAdsService videoAdsService,
            IAdsInAppService adsInAppService,
            IDataRefresher dataRefresher,
            ISplashManager splashManager,
            IDelayedInitialization delayedInitialization,
            INavigationStack navigationStack,
            IVipManager vipManager, IHourlyBonusService hourlyBonusService,
            IHourlyBonusClientEvents hourlyBonusClientEvents,
            IAppLifetimeEventsHandler appLifetime, ITutorialManager tutorialManager,
            LoadingSyncronizer loadingSyncronizer, IIntercom intercom, ITutorialManagerLobby tutorialManagerLobby, IFeatureFactory featureFactory, IClientProperties clientProperties, ILifetimeScope lifetimeScope, IIndicatorsPositionsManager indicatorsPositionsManager, IFeaturePatchManager featurePatchManager, IDownloadableResourceManager downloadableResourceManager, IAppState appState, IFlowCoordinator flowCoordinator)
            : base(view, operation)
        {
            _authorizationHolder = authorizationHolder;
            _balanceUpdater = balanceUpdater;
            _userInfoHolder = userInfoHolder;
            _analytics = analytics;
            _toastShower = toastShower;
            _videoAdsService = videoAdsService;
            _adsInAppService = adsInAppService;
            _dataRefresher = dataRefresher;
            _splashManager = splashManager;
            _delayedInitialization = delayedInitialization;
            _navigationStack = navigationStack;
            _vipManager = vipManager;
            _hourlyBonusService = hourlyBonusService;
            _hourlyBonusClientEvents = hourlyBonusClientEvents;
            _appLifetime = appLifetime;
            _tutorialManager = tutorialManager;

            // Gives the root node a fixed id so it can be looked up by that name.
            view.Id = "LobbyCompositeRoot";

            _loadingSyncronizer = loadingSyncronizer;
            _intercom = intercom;
            _tutorialManagerLobby = tutorialManagerLobby;
            _featureFactory = featureFactory;
            _clientProperties = clientProperties;
            _lifetimeScope = lifetimeScope;
            _indicatorsPositionsManager = indicatorsPositionsManager;
            _featurePatchManager = featurePatchManager;
            _downloadableResourceManager = downloadableResourceManager;
            _appState = appState;
            _flowCoordinator = flowCoordinator;

            // Each registration hands the base class an attach lambda, a detach lambda and the
            // handler, rather than subscribing directly.
            base.SetupEventHandler(
                act => _clientProperties.PropertiesUpdated += act,
                act => _clientProperties.PropertiesUpdated -= act,
                OnPropertiesUpdated);
            base.SetupEventHandler(
                act => _indicatorsPositionsManager.ProgressUpdate += act,
                act => _indicatorsPositionsManager.ProgressUpdate -= act,
                OnProgressUpdate);
            base.SetupEventHandler(
                act => _authorizationHolder.AuthorizationChanged += act,
                act => _authorizationHolder.AuthorizationChanged -= act,
                OnAuthorizationChanged);
            base.SetupEventHandler<string>(
                act => _downloadableResourceManager.BundleReady += act,
                act => _downloadableResourceManager.BundleReady -= act,
                OnBundleReady);
            base.SetupEventHandler<string>(
                act => _featurePatchManager.PatchDownloaded += act,
                act => _featurePatchManager.PatchDownloaded -= act,
                OnPatchDownloaded);

            // These lists must be filled here, because ChildControllerTypes and
            // GetRootViewForCompositeChild read _childrenFromFeatures without a null check.
            _childrenFromFeatures = GetChildrenFromFeatures();
            _scrollPluginFeatures = GetScrollPluginFeatures();
        }

        /// <summary>
        /// A feature needs both its resource bundle and its patch before it can start. When a
        /// bundle arrives, the feature is initialized only if its patch is already ready; the patch
        /// handler covers the opposite order. Lobby children are matched by ResourceBundleName,
        /// scroll plugins by feature Name.
        /// </summary>
        private async Task OnBundleReady(string bundleName)
        {
            var feature = _childrenFromFeatures?.FirstOrDefault(c => c.ResourceBundleName == bundleName);

            if (feature != null)
            {
                if (_featurePatchManager.HasPatch(feature.Name) && _featurePatchManager.IsPatchReady(feature.Name))
                {
                    await InitFeatureStateAndView(feature);
                }
            }

            // The same bundle name can match both a lobby child and a scroll plugin, and each
            // match is handled separately.
            var scrollPluginFeature = _scrollPluginFeatures?.FirstOrDefault(c => c.Name == bundleName);

            if (scrollPluginFeature != null)
            {
                if (_featurePatchManager.HasPatch(scrollPluginFeature.Name) && _featurePatchManager.IsPatchReady(scrollPluginFeature.Name))
                {
                    await InitFeatureStateAndView(scrollPluginFeature);
                }
            }
        }

        /// <summary>
        /// Mirror of OnBundleReady for the case where the patch arrives second. A null
        /// ResourceBundleName means the feature has no bundle to wait for, so the patch alone is
        /// enough.
        /// </summary>
        private async Task OnPatchDownloaded(string featureName)
        {
            var feature = _childrenFromFeatures?.FirstOrDefault(c => c.Name == featureName);

            if (feature != null)
            {
                if (feature.ResourceBundleName == null
                    || _downloadableResourceManager.IsBundleReady(feature.ResourceBundleName))
                {
                    await InitFeatureStateAndView(feature);
                }
            }

            // For scroll plugins this path runs only the init operations, without
            // InitFeatureStateAndView.
            var scrollPluginFeature = _scrollPluginFeatures?.FirstOrDefault(c => c.Name == featureName);

            if (scrollPluginFeature != null)
            {
                if (scrollPluginFeature.ResourceBundleName == null
                    || _downloadableResourceManager.IsBundleReady(scrollPluginFeature.ResourceBundleName))
                {
                    await InitFeatureState(scrollPluginFeature);
                }
            }
        }

        /// <summary>
        /// Runs a feature's init operations through the operation context, one at a time and in
        /// order: the single InitOperationType first, then each of InitOperationTypes. It does
        /// nothing when there is no operation or context yet.
        /// </summary>
        private async Task InitFeatureState(IFeature feature)
        {
            if (Operation?.Context == null)
            {
                return;
            }

            if (feature.InitOperationType != null)
            {
                await Operation.Context.StartOperationByType(feature.InitOperationType)
                    .ConfigureAwait(false);
            }

            foreach (var operationType in feature.InitOperationTypes)
            {
                await Operation.Context.StartOperationByType(operationType)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Runs the feature's init operations first, then refreshes its lobby child view using the
        /// registration from its lobby child config. Features without a registration get only the
        /// state step.
        /// </summary>
        private async Task InitFeatureStateAndView(IFeature feature)
        {
            await InitFeatureState(feature)
                .ConfigureAwait(false);

            if (feature.LobbyCompositeChildConfig?.Registration != null)
            {
                await UpdateChildView(feature.LobbyCompositeChildConfig.Registration);
            }
        }

        /// <summary>
        /// Indicator positions are refreshed before the children are rebuilt, because
        /// GetLobbyIndicator chooses each feature's holder from those positions.
        /// </summary>
        private async Task OnAuthorizationChanged()
        {
            Log.Info("OnAuthorizationChanged");
            await _indicatorsPositionsManager.Refresh().ConfigureAwait(false);
            ClearHolders();
            ClearChildren();
            await UpdateCompositeController();
        }

        /// <summary>
        /// Indicator holders are emptied and every feature child is stopped before the rebuild, so
        /// no feature view is left sitting in a holder it no longer belongs to.
        /// </summary>
        private async Task OnProgressUpdate()
        {
            Log.Info(">> Update lobby composite controller children on progress indicator updated");
            ClearHolders();
            ClearChildren();
            await UpdateCompositeController();
        }

        /// <summary>
        /// Unlike the authorization and progress handlers, this one keeps existing holders and
        /// children, and only recomputes the feature list and processes children on top of them.
        /// </summary>
        private async Task OnPropertiesUpdated()
        {
            Log.Info(">> Update lobby composite controller children on properties updated");
            await UpdateCompositeController();
        }

        /// <summary>
        /// Recomputes the enabled feature list first, so anything that reads ChildControllerTypes
        /// during InitChildren and ProcessNewChildren sees the current features. Draw order is
        /// reapplied last so the new feature views end up under the top panel.
        /// </summary>
        private async Task UpdateCompositeController()
        {
            _childrenFromFeatures = GetChildrenFromFeatures();
            InitChildren();
            await ProcessNewChildren()
                .ConfigureAwait(false);

            UpdateFeatureControllersDrawOrder();
        }

        /// <summary>
        /// Empties the four indicator holders in the games view. Each RemoveAllChildren call is
        /// marshalled to the game thread, and because C# foreach gives each lambda its own copy of
        /// the loop variable, each call clears its own holder.
        /// </summary>
        private void ClearHolders()
        {
            var lobbyView = GetChild<LobbyController>().View;

            var indicatorsHolders = new List<Node>
            {
                lobbyView.GamesView.IndicatorHolderLeft_0,
                lobbyView.GamesView.IndicatorHolderLeft_1,

                lobbyView.GamesView.IndicatorHolderRight_0,
                lobbyView.GamesView.IndicatorHolderRight_1,
            };

            foreach (var indicatorHolder in indicatorsHolders)
            {
                View.Game.Marshal(() =>
                    indicatorHolder.RemoveAllChildren());
            }
        }

        /// <summary>
        /// Stops and removes every child except the lobby and the top panel, which stay for the
        /// whole life of the composite. Holding the base _lock keeps other users of _children from
        /// seeing it half cleared.
        /// </summary>
        private void ClearChildren()
        {
            lock (_lock)
            {
                if (_children == null)
                    return;

                // ToList copies the matching entries before the loop, so removing from _children
                // inside the loop does not disturb the enumeration.
                var filteredChildren = _children
                    .Where(p => !(p.Value is LobbyController) && !(p.Value is ITopPanelController))
                    .ToList();

                foreach (var filteredChild in filteredChildren)
                {
                    var child = _children[filteredChild.Key];
                    // The child leaves _children under the lock and is then stopped.
                    _children.Remove(filteredChild.Key);
                    child.Stop();
                }
            }
        }

        /// <summary>
        /// The IsEnabled check uses the current client properties, so calling this again after a
        /// properties update can add or drop features.
        /// </summary>
        private List<IFeature> GetChildrenFromFeatures()
        {
            return _featureFactory.GetFeatures()
                .Where(f => f.LobbyCompositeChildConfig != null)
                .Where(f => f.IsEnabled(_clientProperties))
                .ToList();
        }

        private List<IFeature> GetScrollPluginFeatures()
        {
            return _featureFactory.GetFeatures()
                .Where(f => f.ScrollPluginType != null)
                .Where(f => f.IsEnabled(_clientProperties))
                .ToList();
        }

        /// <summary>
        /// Built anew on every read: three fixed children followed by one registration per feature
        /// in _childrenFromFeatures. For example, two enabled lobby features give five
        /// registrations.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes =>
            new List<CompositeChildRegistration>()
            {
                new CompositeChildRegistration(typeof(LobbyController)),
                new CompositeChildRegistration(typeof(TopPanelHorizontalController), baseChildType: typeof(ITopPanelController)),
                new CompositeChildRegistration(typeof(CustomLauncherLobbyIntercomController)),
            }.Concat(_childrenFromFeatures.Select(c => c.LobbyCompositeChildConfig.Registration)).ToList();

        /// <summary>
        /// Picks the node each child is attached to. A feature child uses its own RootViewFinder
        /// when it has one, and otherwise the indicator holder chosen for its name. The top panel
        /// and intercom controllers get fixed placeholders in the lobby view, and any other type
        /// falls back to the base.
        /// </summary>
        protected override Node GetRootViewForCompositeChild(Type childType)
        {
            var feature = _childrenFromFeatures.FirstOrDefault(c => c.LobbyCompositeChildConfig.Registration.ChildType == childType);

            if (feature != null)
            {
                var featureName = feature.Name;
                var childConfig = feature.LobbyCompositeChildConfig;

                if (childConfig.RootViewFinder != null)
                {
                    return childConfig.RootViewFinder(this);
                }

                return GetLobbyIndicator(featureName);
            }

            if (childType == typeof(TopPanelHorizontalController))
            {
                return GetChild<LobbyController>().View.TopPanelPlaceHolder;
            }

            if (childType == typeof(CustomLauncherLobbyIntercomController))
            {
                return GetChild<LobbyController>().View.IntercomHolder;
            }

            return base.GetRootViewForCompositeChild(childType);
        }

        /// <summary>
        /// Maps a feature's configured lobby position to one of the four holders in the games view.
        /// Any position not listed, or an unknown one, lands in IndicatorHolderRight_0 with a
        /// warning.
        /// </summary>
        private Node GetLobbyIndicator(string indicatorName)
        {
            var lobbyPosition = _indicatorsPositionsManager.GetLobbyPosition(indicatorName);
            var gamesView = GetChild<LobbyController>().View.GamesView;

            switch (lobbyPosition)
            {
                case IndicatorsPositionsPlace.BottomRight:
                    return gamesView.IndicatorHolderLeft_1;
                case IndicatorsPositionsPlace.TopLeft:
                    return gamesView.IndicatorHolderRight_1;
                case IndicatorsPositionsPlace.MiddleRight:
                    return gamesView.IndicatorHolderLeft_0;
                case IndicatorsPositionsPlace.MiddleLeft:
                    return gamesView.IndicatorHolderRight_0;
            }

            Log.Warn($"{indicatorName} is set Top Right position");
            return gamesView.IndicatorHolderRight_0;
        }

        /// <summary>
        /// Waits for loading to finish, then wires the views, lets the base initialize the
        /// children, and finally runs the features' post-processors. Initialization reads the lobby
        /// and top-panel children, so it has to run before any of the bonus code.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            try
            {
                // The meter's callback receives the time spent waiting, which is logged and sent
                // to analytics.
                using (new TimeMeter((t) => TrackWaitingForInitialization(t)))
                {
                    await _loadingSyncronizer.InitFinishedTask.Task;
                    if (_loadingSyncronizer.InitFinishedTask.Task.IsFaulted)
                        return;

                    // Each wrap catches one exception type from waiting on delayed initialization,
                    // shows an error screen, and restarts initialization.
                    await FuncEx
                        .Make(EnsureInitializationFinished)
                        .Wrap(HandleServerException<ServerException>)
                        .Wrap(HandleServerException<ParseException>)
                        .Wrap((taskFactory) => HandleNoInternetException(taskFactory))
                        .Do()
                        .ConfigureAwait(false);
                }

                Initialization();

                await base.OnInitializeAsync().ConfigureAwait(false);

                await ExecuteFeaturesLobbyInitPostprocessor().ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Resolves each feature's post-processor type from the Autofac scope and starts every one
        /// that is registered and implements ITaskFactory. The tasks run concurrently. Features
        /// whose type is not registered, or is not a task factory, are skipped. With none at all,
        /// Task.WhenAll on the empty list completes at once.
        /// </summary>
        private async Task ExecuteFeaturesLobbyInitPostprocessor()
        {
            var features = _featureFactory.GetFeatures()
                .Where(f => f.LobbyInitPostProcessor != null);

            var tasks = new List<Task>();

            foreach (var feature in features)
            {
                if (_lifetimeScope.TryResolve(feature.LobbyInitPostProcessor, out var lobbyInitPostProcessor)
                    && lobbyInitPostProcessor is ITaskFactory lobbyInitPostProcessorTaskFactory)
                {
                    tasks.Add(lobbyInitPostProcessorTaskFactory.CreateTask());
                }
            }

            await Task.WhenAll(tasks).ConfigureAwait(false);
        }

        /// <summary>
        /// Blocks lobby initialization until delayed initialization completes, logging how long the
        /// wait took.
        /// </summary>
        private async Task EnsureInitializationFinished()
        {
            using (new TimeMeter(t =>
                Log.Info(">> Waiting delayed initialization " + t.TotalMilliseconds)))
            {
                await _delayedInitialization.InitializationTask.ConfigureAwait(false);
            }
        }

        /// <summary>
        /// On NoInternetException, shows the no-internet screen as a child operation and, once it
        /// finishes, restarts initialization with true.
        /// </summary>
        public Task HandleNoInternetException(Func<Task> taskFactory)
        {
            return TaskWrappers.HandleExceptionRepeating<NoInternetException>(taskFactory,
                async (ex) =>
                {
                    await Operation.Context.StartChildOperation<NoInternetOperation>()
                        .ConfigureAwait(false);
                    await Operation.Context
                        .StartOperation<StartInitializationOperation>(true)
                        .ConfigureAwait(false);
                });
        }

        /// <summary>
        /// Generic over the exception type so the same recovery serves both ServerException and
        /// ParseException: show the server error screen, then restart initialization.
        /// </summary>
        public Task HandleServerException<TException>(Func<Task> taskFactory) where TException : Exception
        {
            return TaskWrappers.HandleExceptionRepeating<TException>(taskFactory,
                async (serverException) =>
                {
                    await Operation.Context
                        .StartChildOperation<ServerErrorOperation>()
                        .ConfigureAwait(false);
                    await Operation.Context
                        .StartOperation<StartInitializationOperation>(true)
                        .ConfigureAwait(false);
                });
        }

        #endregion

        #region Methods

        /// <summary>
        /// Must run once the lobby and top panel children exist, since it caches their views and
        /// hands the top panel to the lobby controller. The order at the end matters: the timer
        /// must exist before InitProgressiveBonus, because UpdateBonusView may start it straight
        /// away.
        /// </summary>
        private void Initialization()
        {
            _lobbyView = GetChild<LobbyController>().View;
            _topPanel = (GetChild<ITopPanelController>().GetView()) as ITopPanel;
            // Attached directly rather than through SetupEventHandler, like UserChanged below,
            // which OnStop detaches by hand.
            _lobbyView.GamesView.TouchBG.TouchEvent += HandleBGTouches;

            GetChild<LobbyController>().TopPanel = GetChild<ITopPanelController>() as ITopButtonsController;
            GetChild<LobbyController>().TopPanelView = _topPanel;

            _userInfoHolder.UserChanged += OnUserChanged;

            SetupActionEventHandler(
                act => _hourlyBonusService.HourlyBonusChanged += act,
                act => _hourlyBonusService.HourlyBonusChanged -= act,
                OnHourlyBonusChanged);
            SetupEventHandler(
                act => _lobbyView.GamesView.TimeBonusBtnClicked += act,
                act => _lobbyView.GamesView.TimeBonusBtnClicked -= act,
                CollectBonus_Clicked);
            SetupEventHandler(
                act => _lobbyView.GamesView.CollcetBtnClicked += act,
                act => _lobbyView.GamesView.CollcetBtnClicked -= act,
                CollectHourlyBonusWithAds);
            SetupEventHandler(
                act => _lobbyView.GamesView.PlayBtnClicked += act,
                act => _lobbyView.GamesView.PlayBtnClicked -= act,
                PlayBtnClicked);
            SetupEventHandler(
                act => _lobbyView.GamesView.ClosePopupBtnClicked += act,
                act => _lobbyView.GamesView.ClosePopupBtnClicked -= act,
                CloseHourlyAdsPopup);
            SetupActionEventHandler(
                act => _lobbyView.GamesView.ChestAnimationCompleted += act,
                act => _lobbyView.GamesView.ChestAnimationCompleted -= act,
                CoinsAnimationCompleted);
            SetupEventHandler(
                act => _topPanel.BackBtnClicked += act,
                act => _topPanel.BackBtnClicked -= act,
                BackBtn_Clicked);
            SetupEventHandler(
                act => _topPanel.backHHRBtnClicked += act,
                act => _topPanel.backHHRBtnClicked -= act,
                BackBtn_Clicked);

            lock (_syncLock)
            {
                // The timer is stopped right after it is created, so it only ticks once
                // StartBonusTimer starts it.
                _gameTimer = new GameTimer(1000f, 1000f);
                _gameTimer.Stop();
                _gameTimer.Elapsed += GameTimerOnElapsed;
            }

            InitProgressiveBonus();

            UpdateFeatureControllersDrawOrder();

            _intercom.Initialize();
        }

        /// <summary>
        /// Puts each feature view that exposes GetView one step below the top panel container. For
        /// example, a container DrawOrder of 10 gives each feature view 9.
        /// </summary>
        private void UpdateFeatureControllersDrawOrder()
        {
            foreach (var feature in _childrenFromFeatures)
            {
                var childConfig = feature.LobbyCompositeChildConfig;

                if (childConfig?.GetView != null)
                {
                    childConfig.GetView(this).DrawOrder = GetChild<LobbyController>().View.GamesView.TopPanelContainer.DrawOrder-1;
                }
            }
        }

        /// <summary>
        /// Marks every touch on the games background as accepted.
        /// </summary>
        private void HandleBGTouches(Node sender, AbstractTouchEvent e)
        {
            e.Accept();
        }

        /// <summary>
        /// Once the coin animation finishes, balance updates resume with true; the failure path in
        /// FixHourlyBonusSyncIssues resumes them with false.
        /// </summary>
        private void CoinsAnimationCompleted()
        {
            _balanceUpdater.ResumeUpdate(true);
        }

        /// <summary>
        /// Returns a scope during which hourly bonus change events are ignored. Disposing it clears
        /// the flag and runs OnHourlyBonusChanged once, so the view catches up with any changes
        /// that arrived while it was suppressed.
        /// </summary>
        private IDisposable StopUpdateHourlyBonus()
        {
            _stopUpdate = true;
            return new DisposeAction(() =>
            {
                _stopUpdate = false;
                OnHourlyBonusChanged();
            });
        }

        /// <summary>
        /// Redraws the bonus view only when updates are not suppressed and a user is loaded.
        /// </summary>
        private void OnHourlyBonusChanged()
        {
            if (_stopUpdate)
                return;

            if (_userInfoHolder.User != null)
            {
                UpdateBonusView();
            }
        }

        private async Task BackBtn_Clicked()
        {
            GetChild<LobbyController>().GoBack();
        }

        #endregion

        #region Lifetime

        /// <summary>
        /// The order is fixed: hide the splash, start notifications, start the base, record the
        /// loading and login-to-lobby times, request app tracking, run the timed login campaign,
        /// and only then tell the lobby controller that login has finished.
        /// </summary>
        protected override async Task OnStartAsync()
        {
            _splashManager.HideSplash();

            await Operation.Context
                .StartOperation<InitializeNotificationsOperation>()
                .ConfigureAwait(false);

            await base.OnStartAsync().ConfigureAwait(false);

            // One timestamp closes both the app loading and the login-to-lobby measurements, so
            // the two share the same end point.
            long endLoginTime = TrackEventUtil.GetTimeStamp();

            TrackAppLoadingTime(TrackEventUtil.StartGameTime, endLoginTime);
            TrackLogin2LobbyTime(TrackEventUtil.StartLoginTime, endLoginTime);

            await GetChild<LobbyController>().RequestForAppTracking().ConfigureAwait(false);

            Log.Info(">> LoginCampaign Start");

            using (new TimeMeter((t) => TrackLoginCampaignDuration(t)))
            {
                await _appLifetime.Login().ConfigureAwait(false);
            }

            Log.Info(">>>>>>> LoginCampaign ENd");

            GetChild<LobbyController>().OnAfterLogin();
        }

        /// <summary>
        /// Logs the login campaign time and sends it to analytics along with the current login and
        /// launch triggers.
        /// </summary>
        private void TrackLoginCampaignDuration(TimeSpan t)
        {
            Log.Info(">> LoginCampaign Finished " + t.TotalMilliseconds + "ms");
            _analytics.TrackEvent(new LoginCampaignDurationEvent(t, TrackEventUtil.LoginTrigger, TrackEventUtil.LaunchTrigger));
        }

        /// <summary>
        /// The analytics event is always sent; the extra timing entry is recorded only when the
        /// launch trigger is Launch.
        /// </summary>
        private void TrackWaitingForInitialization(TimeSpan t)
        {
            Log.Info(">> Waiting delayed initialization " + t.TotalMilliseconds);
            _analytics.TrackEvent(new WaitForInitializationTimeEvent(t,TrackEventUtil.LoginTrigger,TrackEventUtil.LaunchTrigger));
            if (TrackEventUtil.LaunchTrigger == LaunchTrigger.Launch)
                _analytics.TrackTiming(t, "Login", "waitForInitialization");
        }
        /// <summary>
        /// Times are millisecond stamps. For example, a start of 1000 and an end of 3500 give a
        /// timing of 2.5 seconds under Login, but only on a Launch trigger.
        /// </summary>
        private void TrackLogin2LobbyTime(long startTime, long endTime)
        {
            _analytics.TrackEvent(new Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.Login2LobbyTimeEvent(startTime, endTime,TrackEventUtil.LoginTrigger,TrackEventUtil.LaunchTrigger));
            if (TrackEventUtil.LaunchTrigger == LaunchTrigger.Launch)
                _analytics.TrackTiming(TimeSpan.FromMilliseconds(endTime - startTime), "Login", "login2Lobby");
        }
        /// <summary>
        /// Same pattern as TrackLogin2LobbyTime, measured from game start and filed under Lobby.
        /// </summary>
        private void TrackAppLoadingTime(long startTime, long endTime)
        {
            _analytics.TrackEvent(new AppLoadingTimeEvent(startTime, endTime,TrackEventUtil.LoginTrigger,TrackEventUtil.LaunchTrigger));
            if (TrackEventUtil.LaunchTrigger == LaunchTrigger.Launch)
                _analytics.TrackTiming(TimeSpan.FromMilliseconds(endTime - startTime), "Lobby", "appLoading");
        }

        /// <summary>
        /// Offers the ad popup only when a prepared video or an available ad in-app exists for the
        /// hourly bonus. Video takes priority, and _isAdsInApp records which source was chosen so
        /// PlayBtnClicked later plays the same kind. Returns false when neither is available, so
        /// the caller collects the plain bonus instead.
        /// </summary>
        private bool TryToShowGReelsBonusPopup()
        {
            bool isPreparedVideoOrInApp = _videoAdsService.IsAdsSupported(AdsTrigger.HourlyBonus) && _videoAdsService.HavePreparedVideo()
             || _adsInAppService.HasAdsInAppReward(AdsTrigger.HourlyBonus) &&
             _adsInAppService.FindAvailableAdsInApps().Count > 0;

            if (!isPreparedVideoOrInApp)
                return false;

            if (_videoAdsService.IsAdsSupported(AdsTrigger.HourlyBonus) && _videoAdsService.HavePreparedVideo())
            {
                _isAdsInApp = false;
                _hourlyBonusClientEvents.AdsPopup(AdsPopupValue.Displayed);

            }
            else if (_adsInAppService.HasAdsInAppReward(AdsTrigger.HourlyBonus) && _adsInAppService.FindAvailableAdsInApps().Count > 0)
            {
                _isAdsInApp = true;
                _hourlyBonusClientEvents.AdsInApp(AdsPopupValue.Displayed);
            }

            ShowGReelsBonusPopup();
            return true;
        }

        /// <summary>
        /// Shows the popup with the plain bonus amount and makes Back behave like its close button.
        /// </summary>
        private void ShowGReelsBonusPopup()
        {
            _lobbyView.GamesView.BonusPopupBonusCoinsText.Text = NumberFormatter.Format(CalcWinAmount());
            _lobbyView.GamesView.BonusPopup_popup_show_play_Sync();

            _hourlyBonusBackKeyHandler = new ActionTaskBackKeyHandler(() =>
                {
                    _lobbyView.GamesView.BonusPopup_hide_anim_play_Sync();
                    UnregisterBackKeyHandler();
                    _hourlyBonusClientEvents.AdsPopup(AdsPopupValue.Closed);
                    return FixHourlyBonusSyncIssues();
                }, _navigationStack);
            _navigationStack.Register(_hourlyBonusBackKeyHandler);
        }

        /// <summary>
        /// Brings the client back in line with the server: the button returns to waiting, a
        /// bonus-collected toast is queued, user info is reloaded, balance updates resume, and
        /// hourly bonus data is reloaded. User info is reloaded before the hourly bonus because
        /// CalcWinAmount reads the level config from the user info holder.
        /// </summary>
        private async Task FixHourlyBonusSyncIssues()
        {
            _lobbyView.GamesView.StartWait(IsLastCollection());

            _toastShower.QueryToast(new ToastBonusCollected());

            await Operation.Context.StartOperation<InitUserInfoOperation>()
                .ConfigureAwait(false);

            _balanceUpdater.ResumeUpdate(false);

            await Operation.Context.StartOperation<Solrivex.Features.HourlyBonus.Initialization.InitHourlyBonusOperation>()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Swallows NoInternetException, leaving res null. A
        /// ProgressiveBonusPeriodNotEndedException triggers a resync. Either way the popup is
        /// hidden; any other exception escapes before that. Only a returned result plays the coin
        /// animation, continues the tutorial and sends the success event.
        /// </summary>
        private async Task SimpleCollectHourlyBonus(Func<Task<HourlyBonusInfoDTO>> collectionFunc)
        {
            HourlyBonusInfoDTO res = null;

            try
            {
                res = await collectionFunc().ConfigureAwait(false);
            }
            catch (NoInternetException)
            {
            }
            catch (ProgressiveBonusPeriodNotEndedException)
            {
                await FixHourlyBonusSyncIssues().ConfigureAwait(false);
            }

            _lobbyView.GamesView.BonusPopup_popup_hide_Sync();

            if (res != null)
            {
                StartProgressiveBalanceUpdate();

                _analytics.TrackEvent("ProgressiveBonus", "Collect", "Succeed");
            }
        }

        /// <summary>
        /// The time bonus button. An ad that doubles the bonus is offered first; without one the
        /// bonus is collected at once, and the bonus view is redrawn once afterwards.
        /// </summary>
        private async Task CollectBonus_Clicked()
        {
            // When the popup is shown, collection waits for the player's choice in it.
            if (TryToShowGReelsBonusPopup())
            {
                return;
            }

            // Suppression covers the whole collection, and disposal redraws the bonus view once
            // afterwards.
            using (StopUpdateHourlyBonus())
            {
                await SimpleCollectHourlyBonus(_hourlyBonusService.CollectHourlyBonus).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The close button of the ad popup does what Back does there.
        /// </summary>
        private Task CloseHourlyAdsPopup()
        {
            _lobbyView.GamesView.BonusPopup_hide_anim_play_Sync();
            UnregisterBackKeyHandler();
            _hourlyBonusClientEvents.AdsPopup(AdsPopupValue.Closed);
            return FixHourlyBonusSyncIssues();
        }

        /// <summary>
        /// _isAdsInApp was set by TryToShowGReelsBonusPopup when the popup opened.
        /// </summary>
        private async Task PlayBtnClicked()
        {
            if (!_isAdsInApp)
            {
                await PlayHourlyVideoAds().ConfigureAwait(false);
            }
            else
            {
                await PlayAdsInApp().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Availability is checked again because it may have changed while the popup was open; if
        /// nothing is left, the plain collect path runs instead. Otherwise the popup's back handler
        /// is dropped, the ad in-app is shown, and the doubled collect popup follows.
        /// </summary>
        private async Task PlayAdsInApp()
        {
            List<InAppMessageDTO> adsInApps = _adsInAppService.FindAvailableAdsInApps();
            if (!_adsInAppService.HasAdsInAppReward(AdsTrigger.HourlyBonus) || adsInApps.Count == 0)
            {
                await CollectBonus_Clicked().ConfigureAwait(false);
                return;
            }
            UnregisterBackKeyHandler();
            _hourlyBonusClientEvents.AdsPopup(AdsPopupValue.Played);
            await _adsInAppService.ShowFirstAvailableAdsInApp();
            ShowGReelsCollectPopup();
        }

        /// <summary>
        /// If no video is prepared any more, it falls back to plain collection. When the ad
        /// finishes without granting a reward, no collect popup is shown, and the back handler has
        /// already been removed.
        /// </summary>
        private async Task PlayHourlyVideoAds()
        {
            if (!_videoAdsService.HavePreparedVideo())
            {
                await CollectBonus_Clicked().ConfigureAwait(false);
                return;
            }
            UnregisterBackKeyHandler();
            _hourlyBonusClientEvents.AdsPopup(AdsPopupValue.Played);
            bool addsReward = await _videoAdsService.ShowAdsSimple(AdsTrigger.HourlyBonus).ConfigureAwait(false);

            if (addsReward)
            {
                ShowGReelsCollectPopup();
            }
        }

        /// <summary>
        /// Shows the doubled reward. For example, a base amount of 300 shows as 600 with a
        /// multiplier of 2. Back here collects the reward instead of just closing.
        /// </summary>
        private void ShowGReelsCollectPopup()
        {
            _lobbyView.GamesView.RewardMultiplierText.Text = NumberFormatter.Format(2);
            _lobbyView.GamesView.BonusPopupBonusCoinsText.Text = NumberFormatter.Format(CalcWinAmount() * 2);

            _lobbyView.GamesView.BonusPopup_popup_show_collect_Sync();

            _hourlyBonusBackKeyHandler = new ActionTaskBackKeyHandler(() =>
                {
                    _lobbyView.GamesView.BonusPopup_popup_hide_Sync();
                    return CollectHourlyBonusWithAds();
                }, _navigationStack);
            _navigationStack.Register(_hourlyBonusBackKeyHandler);
        }

        /// <summary>
        /// Safe to call when nothing is registered, since the handler is cleared after it is
        /// unregistered.
        /// </summary>
        private void UnregisterBackKeyHandler()
        {
            if (_hourlyBonusBackKeyHandler != null)
            {
                _navigationStack.Unregister(_hourlyBonusBackKeyHandler);
                _hourlyBonusBackKeyHandler = null;
            }
        }

        /// <summary>
        /// Collects the ad-doubled bonus and reports the collection under the same ad source that
        /// was chosen when the popup opened. Error handling and the success steps match
        /// SimpleCollectHourlyBonus.
        /// </summary>
        private async Task CollectHourlyBonusWithAds()
        {
            UnregisterBackKeyHandler();

            HourlyBonusInfoDTO res = null;
            try
            {
                res = await _hourlyBonusService.CollectHourlyBonusWithReward().ConfigureAwait(false);

                if (!_isAdsInApp)
                {
                    _hourlyBonusClientEvents.AdsPopup(AdsPopupValue.Collected);
                }
                else
                {
                    _hourlyBonusClientEvents.AdsInApp(AdsPopupValue.Collected);
                }
            }
            catch (NoInternetException)
            {
            }
            catch (ProgressiveBonusPeriodNotEndedException)
            {
                await FixHourlyBonusSyncIssues().ConfigureAwait(false);
            }

            _lobbyView.GamesView.BonusPopup_popup_hide_Sync();

            if (res != null)
            {
                StartProgressiveBalanceUpdate();

                _analytics.TrackEvent("ProgressiveBonus", "Collect", "Succeed");
            }
        }

        private void StartProgressiveBalanceUpdate()
        {
            _lobbyView.GamesView.CoinAnim_showCoins_Sync();
            _tutorialManagerLobby.ContinueTutorial();
        }

        /// <summary>
        /// Called once from Initialization; later redraws come through OnHourlyBonusChanged.
        /// </summary>
        private void InitProgressiveBonus()
        {
            UpdateBonusView();
        }

        /// <summary>
        /// Redraws the bonus button from the service's current info: a timer color from the promo,
        /// the progress bar, then either a running countdown or collect mode. It does nothing when
        /// there is no info yet. Xtra and any other promo both use the white timer.
        /// </summary>
        private void UpdateBonusView()
        {
            var progressiveBonusInfo = _hourlyBonusService.Info;

            if (progressiveBonusInfo == null)
                return;

            if (progressiveBonusInfo.Config.Promo == HourlyBonusPromotion.Xpress.GetDescription())
            {
                _lobbyView.GamesView.timerStates_green_Sync();
            }
            else if (progressiveBonusInfo.Config.Promo == HourlyBonusPromotion.Xtra.GetDescription())
            {
                _lobbyView.GamesView.timerStates_white_Sync();
            }
            else
            {
                _lobbyView.GamesView.timerStates_white_Sync();
            }

            _lobbyView.GamesView.LabelStates_label_hide_Sync();

            var countDownTime = progressiveBonusInfo.Config.CollectPeriod;
            _lobbyView.GamesView.SetTimeBonusProgress(progressiveBonusInfo.UserHourlyBonus.NumberOfCollected,
                progressiveBonusInfo.UserHourlyBonus.TimeLeft, countDownTime);
            // Only a positive countdown starts the timer; zero or a negative countdown means the
            // bonus is ready.
            if (GetCountDown() > 0)
            {
                StartBonusTimer();
            }
            else
            {
                SwitchToCollectMode();
            }

            _tutorialManagerLobby.SetHourlyBonus(progressiveBonusInfo.Config.CollectPeriod);
        }

        /// <summary>
        /// Updates the collectable amount when bonus info exists, and refreshes the progressive
        /// data only when the VIP tier changes, because the amount depends on user data. Intercom
        /// is set up again on every user change.
        /// </summary>
        private void OnUserChanged()
        {
            if (_hourlyBonusService.Info != null)
            {
                _lobbyView.GamesView.UpdateCollectCoinsAmount(CalcWinAmount());
            }

            if (_vipManager.CurTierPoints.Tier != _lastTier)
            {
                _lastTier = _vipManager.CurTierPoints.Tier;

                _dataRefresher.RefreshByTarget(Operation.Context, "progressive", CancellationToken.None);
            }

            _intercom.Initialize();
        }

        /// <summary>
        /// Picks the multiplier for the next collection by how many were already collected, then
        /// scales it by the level's bet. For example, multipliers [1, 2, 3] with 1 collected and a
        /// bet of 150 give 2 × 150 = 300. Once the collected count reaches the list length, the
        /// amount is 0. Math.Round rounds halves to even.
        /// </summary>
        private double CalcWinAmount()
        {
            var progressiveBonusInfo = _hourlyBonusService.Info;

            if (progressiveBonusInfo == null)
                return 0.0;

            int numberOfCollected = progressiveBonusInfo.UserHourlyBonus.NumberOfCollected;
            if (progressiveBonusInfo.Config.Multipliers.Count <= numberOfCollected)
            {
                return 0.0;
            }

            double multiplier = progressiveBonusInfo.Config.Multipliers[numberOfCollected];
            return Math.Round(multiplier * _userInfoHolder.CurLevelConfig.ProgressiveBonusBet);
        }

        /// <summary>
        /// All of this runs on the game thread. The countdown is computed and drawn before the
        /// timer starts, so the first frame already shows the right time; the lock guards against
        /// OnStop clearing the timer at the same moment.
        /// </summary>
        private void StartBonusTimer()
        {
            View.Game.Marshal(() =>
            {
                var isLastCollection = IsLastCollection();
                _lobbyView.GamesView.StartWait(isLastCollection);
                _bonusCountDown = GetCountDown();
                UpdateBonusTimer();
                lock (_syncLock)
                {
                    _gameTimer?.Start();
                }
            });
        }

        /// <summary>
        /// True once four or more bonuses have been collected; with no info the count is taken as
        /// 0, which gives false.
        /// </summary>
        private bool IsLastCollection()
        {
            var collected = _hourlyBonusService.Info?.UserHourlyBonus.NumberOfCollected ?? 0;
            var isLastCollection = (collected >= 4);
            return isLastCollection;
        }

        /// <summary>
        /// TimeLeft was measured at the service's UpdateTime, so the time since then is subtracted.
        /// For example, 600000 ms left as of 120 s ago gives 480000 ms. The result can be negative,
        /// and callers treat that as ready. With no info it returns 0.
        /// </summary>
        private long GetCountDown()
        {
            var progressiveBonusInfo = _hourlyBonusService.Info;

            if (progressiveBonusInfo == null)
                return 0;

            return progressiveBonusInfo.UserHourlyBonus.TimeLeft -
                   (long)(DateTime.Now - _hourlyBonusService.UpdateTime).TotalMilliseconds;
        }

        /// <summary>
        /// Splits _bonusCountDown into parts for display. For example, 3725000 ms gives 1 hour, 2
        /// minutes and 5 seconds. Hours are not wrapped, so waits over a day show more than 24.
        /// </summary>
        private void UpdateBonusTimer()
        {
            var progressiveBonusInfo = _hourlyBonusService.Info;

            if (progressiveBonusInfo == null)
                return;

            var second = (int)((_bonusCountDown / 1000) % 60);
            var minutes = (int)((_bonusCountDown / (60 * 1000)) % 60);
            var hours = (int)(_bonusCountDown / (60 * 60 * 1000));

            var countDownTime = progressiveBonusInfo.Config.CollectPeriod;
            _lobbyView.GamesView.SetTimeBonusProgress(progressiveBonusInfo.UserHourlyBonus.NumberOfCollected,
                _bonusCountDown, countDownTime);
            _lobbyView.GamesView.SetCountDown(CalcWinAmount(), hours, minutes, second, IsLastCollection());

        }

        /// <summary>
        /// Same four-collection threshold as IsLastCollection, applied to the given info.
        /// </summary>
        private bool IsMegaCollect(HourlyBonusInfoDTO progressiveBonusInfo)
        {
            return progressiveBonusInfo.UserHourlyBonus.NumberOfCollected >= 4;
        }

        /// <summary>
        /// Shows the ready-to-collect state: an empty countdown, an enabled button with the amount,
        /// and the button and labels chosen by whether this is the mega collection and by promo.
        /// The timer is stopped last, under the lock, because ticks are no longer needed.
        /// </summary>
        private void SwitchToCollectMode()
        {
            var progressiveBonusInfo = _hourlyBonusService.Info;

            if (progressiveBonusInfo == null)
                return;

            _bonusCountDown = 0;
            var countDownTime = progressiveBonusInfo.Config.CollectPeriod;
            var numberOfCollected = progressiveBonusInfo.UserHourlyBonus.NumberOfCollected;
            _lobbyView.GamesView.SetTimeBonusProgress(numberOfCollected, _bonusCountDown, countDownTime);
            _lobbyView.GamesView.EnableCollectButton(CalcWinAmount());

            if (IsMegaCollect(progressiveBonusInfo))
            {
                _lobbyView.GamesView.TimeBonusBtn_up_play_Sync();

                if (progressiveBonusInfo.Config.Promo == HourlyBonusPromotion.Xpress.GetDescription())
                {
                    _lobbyView.GamesView.LabelStates_label_Xpress_Sync();
                    _lobbyView.GamesView.timerStates_green_Sync();
                }
                else if (progressiveBonusInfo.Config.Promo == HourlyBonusPromotion.Xtra.GetDescription())
                {
                    _lobbyView.GamesView.LabelStates_label_Xtra_Sync();
                    _lobbyView.GamesView.timerStates_white_Sync();
                }
                else
                {
                    _lobbyView.GamesView.LabelStates_label_default_Sync();
                    _lobbyView.GamesView.timerStates_white_Sync();
                }

            }
            else
            {
                if (progressiveBonusInfo.Config.Promo == HourlyBonusPromotion.Xpress.GetDescription())
                {
                    _lobbyView.GamesView.LabelStates_label_Xpress_Sync();
                }

                _lobbyView.GamesView.TimeBonusBtn_up_Sync();
            }

            lock (_syncLock)
            {
                _gameTimer?.Stop();
            }
        }

        /// <summary>
        /// Each tick reads the clock again instead of subtracting a fixed step, so drift between
        /// ticks does not add up. The first tick at or below zero switches to collect mode, which
        /// stops the timer.
        /// </summary>
        private void GameTimerOnElapsed()
        {
            _bonusCountDown = GetCountDown();
            if (_bonusCountDown <= 0)
            {
                SwitchToCollectMode();
            }
            else
            {
                UpdateBonusTimer();
            }
        }

        /// <summary>
        /// The timer is stopped, detached and cleared under the lock, so a pending StartBonusTimer
        /// or SwitchToCollectMode finds it null and its null-conditional calls do nothing.
        /// UserChanged is detached here because Initialization attached it directly.
        /// </summary>
        protected override void OnStop()
        {
            lock (_syncLock)
            {
                if (_gameTimer != null)
                {
                    _gameTimer.Stop();
                    _gameTimer.Elapsed -= GameTimerOnElapsed;
                    _gameTimer = null;
                }
            }

            _userInfoHolder.UserChanged -= OnUserChanged;
        }
        #endregion
    }
}
