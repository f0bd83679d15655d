/*
 * Builds the main game screen from three fixed children (game, contest, top panel) plus children
 * contributed by enabled features. The constructor filters the features once into a list and then
 * rewrites each one's child type to a left or right variant, using the slot position for the
 * high-roller flag. ChildControllerTypes, GetRootViewForCompositeChild and both download event
 * handlers then read that same list. After initialization, a feature's init operations run and its
 * view refreshes when its patch and resource bundle are both ready, triggered by whichever event
 * completes the pair. Start and stop resolve feature handler types from the Autofac scope and run
 * them by priority on a background task whose exceptions are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Autofac;


using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Features.Tutorial;
using Solrivex.Machines.Contests.Controllers;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;

namespace Solrivex.Machines
{
    /// <summary>
    /// Represents composite controller for main game platform.
    /// This controller supports children of following types:
    /// <list type="bullet">
    /// <item><see cref="GameController"/></item>
    /// <item><see cref="CompositeContestController"/></item>
    /// <item><see cref="ITopPanelController"/></item>
    /// </list>
    /// Additional children are provided by enabled features.
    /// </summary>
    public class CompositeGameController : CompositeController<GameOperation, Pulse.Scene.Node>, IGameController
    {
        private readonly ITreasureBox _treasureBox;
        private readonly ITutorialManager _tutorialManager;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IIndicatorsPositionsManager _indicatorsPositionsManager;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        /// <summary>
        /// Enabled features that supply a game child config and did not refuse to create one. This
        /// list is fixed at construction, so later code reads the config without null checks.
        /// Lookups by bundle name, feature name or child type all take the first match.
        /// </summary>
        private readonly List<IFeature> _childrenFromFeatures;
        /// <summary>
        /// Handler types only; instances are resolved from _lifetimeScope each time the game starts
        /// or stops.
        /// </summary>
        private readonly List<Type> _startHandlers;
        private readonly List<Type> _stopHandlers;
        private readonly bool _isHrr;

        /// <summary>
        /// Indicates whether game is hrr or not.
        /// </summary>
        [PublicAPI]
        public bool IsHrr => _isHrr;

        /// <summary>
        /// Initializes instance of this class.
        /// </summary>
        /// <param name="view">A view.</param>
        /// <param name="operation">An operation.</param>
        /// <param name="treasureBox">A treasure box.</param>
        /// <param name="tutorialManager">A tutorial manager.</param>
        /// <param name="lifetimeScope">A lifetime scope.</param>
        /// <param name="featureFactory">A feature factory.</param>
        /// <param name="clientProperties">A client properties.</param>
        /// <param name="downloadableResourceManager">A download manager.</param>
        /// <param name="indicatorsPositionsManager">A indicators positions manager.</param>
        /// <param name="lobbyArenaHolder">A LobbyArenaHolder.</param>
        /// <param name="featurePatchManager">A FeaturePatchManager.</param>
        public CompositeGameController(Pulse.Scene.Node view,
                                       GameOperation operation,
                                       ITreasureBox treasureBox,
                                       ITutorialManager tutorialManager,
                                       ILifetimeScope lifetimeScope,
                                       IFeatureFactory featureFactory,
                                       IClientProperties clientProperties,
                                       IDownloadableResourceManager downloadableResourceManager,
                                       IIndicatorsPositionsManager indicatorsPositionsManager,
                                       ILobbyArenaHolder lobbyArenaHolder,
                                       IFeaturePatchManager featurePatchManager) : base(view, operation)
        {
            _treasureBox = treasureBox;
            _tutorialManager = tutorialManager;
            _lifetimeScope = lifetimeScope;
            _downloadableResourceManager = downloadableResourceManager;
            _indicatorsPositionsManager = indicatorsPositionsManager;
            _lobbyArenaHolder = lobbyArenaHolder;
            _featurePatchManager = featurePatchManager;
            // This must be set before SetupFeatureChildPositions runs, because slot positions are
            // queried with this flag.
            _isHrr = _lobbyArenaHolder.IsHighRollerGame(operation.MachineInfo.Id);
            // CanCreateGameController is compared with != false, so a null answer counts as
            // permission and only an explicit false excludes the feature.
            _childrenFromFeatures = featureFactory.GetFeatures()
                                                  .Where(f => f.GameCompositeChildConfig != null)
                                                  .Where(f => f.IsEnabled(clientProperties) &&
                                                              f.CanCreateGameController(this) != false)
                                                  .ToList();
            // This mutates the shared Registration objects in place, so ChildControllerTypes later
            // reports the left or right variants chosen here.
            SetupFeatureChildPositions();
            // Start and stop handlers do not need a game child config, so a feature can contribute
            // a handler without contributing a child.
            _startHandlers = featureFactory.GetFeatures()
                                           .Where(f => f.SlotStartHandler != null)
                                           .Where(f => f.IsEnabled(clientProperties))
                                           .Select(f => f.SlotStartHandler)
                                           .ToList();
            _stopHandlers = featureFactory.GetFeatures()
                                          .Where(f => f.SlotCloseHandler != null)
                                          .Where(f => f.IsEnabled(clientProperties))
                                          .Select(f => f.SlotCloseHandler)
                                          .ToList();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            // The base initialization completes before the download events are subscribed.
            await base.OnInitializeAsync().ConfigureAwait(false);

            // SetupEventHandler receives matching add and remove lambdas so the base class can
            // detach the handler later.
            SetupEventHandler<string>(act => _downloadableResourceManager.BundleReady += act,
                                           act => _downloadableResourceManager.BundleReady -= act,
                                           OnBundleReady,
                                           false,
                                           0);

            SetupEventHandler<string>(act => _featurePatchManager.PatchDownloaded += act,
                                           act => _featurePatchManager.PatchDownloaded -= act,
                                           OnPatchDownloaded,
                                           false,
                                           0);
        }

        private async Task OnBundleReady(string bundleName)
        {
            // Bundles that belong to no listed feature are ignored.
            var feature = _childrenFromFeatures?.FirstOrDefault(c => c.ResourceBundleName == bundleName);
            if (feature != null)
            {
                // A bundle alone never triggers init. For example, if the bundle arrives first,
                // the patch is not ready yet, so nothing happens; OnPatchDownloaded later finds
                // the bundle ready and performs the init. A feature without any patch is never
                // initialized from this path.
                if (_featurePatchManager.HasPatch(feature.Name) && _featurePatchManager.IsPatchReady(feature.Name))
                {
                    await InitFeatureStateAndView(feature);
                }
            }
        }

        private async Task OnPatchDownloaded(string featureName)
        {
            var feature = _childrenFromFeatures?.FirstOrDefault(c => c.Name == featureName);
            if (feature != null)
            {
                // A feature with no resource bundle is initialized as soon as its patch is
                // downloaded.
                if (feature.ResourceBundleName == null || _downloadableResourceManager.IsBundleReady(feature.ResourceBundleName))
                {
                    await InitFeatureStateAndView(feature);
                }
            }
        }

        private async Task InitFeatureStateAndView(IFeature feature)
        {
            // Without an operation context there is nowhere to start operations, so both the
            // operations and the view refresh are skipped.
            if (Operation?.Context == null)
            {
                return;
            }

            // The single init operation runs first; the list entries follow, each awaited before
            // the next one starts.
            if (feature.InitOperationType != null)
            {
                await Operation.Context.StartOperationByType(feature.InitOperationType).ConfigureAwait(false);
            }

            foreach (var operationType in feature.InitOperationTypes)
            {
                await Operation.Context.StartOperationByType(operationType).ConfigureAwait(false);
            }

            // The view is refreshed only when the feature has a game registration.
            if (feature.GameCompositeChildConfig?.Registration != null)
            {
                await UpdateChildView(feature.GameCompositeChildConfig.Registration);
            }
        }

        /// <summary>
        /// Example: if GetSlotPosition returns a value whose text contains "Left", the lowercased
        /// string contains "left", so ChildType becomes LeftSideChildType. When the position text
        /// matches neither side, the original ChildType is kept. A feature with an empty name is
        /// never repositioned.
        /// </summary>
        private void SetupFeatureChildPositions()
        {
            foreach (var feature in _childrenFromFeatures)
            {
                if (feature.GameCompositeChildConfig.Registration.LeftSideChildType != null)
                {
                    bool setForLeftSide = (!string.IsNullOrEmpty(feature.Name)) && 
                                          _indicatorsPositionsManager.GetSlotPosition(feature.Name, _isHrr).ToString()
                                                                     .ToLower().Contains("left");
                    if (setForLeftSide)
                    {
                        feature.GameCompositeChildConfig.Registration.ChildType =
                            feature.GameCompositeChildConfig.Registration.LeftSideChildType;
                    }
                }
                
                // This check runs after the left one, so if the position text contained both
                // "left" and "right", the right-side type would win.
                if (feature.GameCompositeChildConfig.Registration.RightSideChildType != null)
                {
                    bool setForRightSide = !string.IsNullOrEmpty(feature.Name) &&
                                           _indicatorsPositionsManager.GetSlotPosition(feature.Name, _isHrr).ToString()
                                                                      .ToLower().Contains("right");

                    if (setForRightSide)
                    {
                        feature.GameCompositeChildConfig.Registration.ChildType =
                            feature.GameCompositeChildConfig.Registration.RightSideChildType;
                    }
                }
            }
        }

        /// <summary>
        /// Gets allowed list of controller.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
        {
            get
            {
                // A new list is built on each read: the three fixed children come first, followed
                // by the feature registrations in feature order.
                var defined = new List<CompositeChildRegistration>
                              {
                                  new CompositeChildRegistration(typeof(GameController)),
                                  new CompositeChildRegistration(typeof(CompositeContestController)),
                                  new CompositeChildRegistration(typeof(ITopPanelController))
                              };

                return defined.Concat(_childrenFromFeatures
                                     .Select(c => c.GameCompositeChildConfig.Registration)).ToList();
            }
        }

        /// <summary>
        /// Customizes starting behavior for game stage.
        /// </summary>
        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);

            // The treasure tutorial and the spin tutorial are awaited in sequence; the slot
            // tutorial flow is then started without awaiting.
            await _treasureBox.TryDisplayTreasureTutorial().ConfigureAwait(false);
            await _tutorialManager.StartSpinTutorial().ConfigureAwait(false);
            _tutorialManager.StartSlotTutorialFlow();

            // The handlers run on the thread pool and are not awaited, so OnStartAsync returns
            // before they finish. The first exception ends the loop, so later handlers are
            // skipped, and the exception is ignored.
            TaskEx.IgnoreExceptions(Task.Run(async () =>
            {
                // Only handlers that implement ITaskFactory run; other resolved objects are
                // skipped.
                foreach (object startHandler in _startHandlers.Select(handlerType => _lifetimeScope.Resolve(handlerType))
                                                              .OrderByPriority())
                {
                    if (startHandler is ITaskFactory handlerFactory)
                    {
                        if (startHandler is IGameOperationDependent gameOperationDependent)
                        {
                            // The operation is handed over before CreateTask so that the created
                            // task can use it.
                            gameOperationDependent.SetGameOperation(Operation);
                        }

                        await handlerFactory.CreateTask().ConfigureAwait(false);
                    }
                }
            }));
        }

        /// <summary>
        /// Customizes stopping from game stage.
        /// </summary>
        protected override void OnStop()
        {
            // The scene graph is changed on the game thread environment. The view is detached only
            // if it has a parent, and the tutorials are cleared in the same step.
            Pulse.ContextMarshaller.Marshal(View.Game.Platform.GameThreadEnvironment, () =>
            {
                if (View.Parent != null)
                {
                    View.Parent.RemoveChild(View);
                }

                _tutorialManager.Clear();
            });

            // Stop handlers are never given the game operation, unlike start handlers, and they
            // also run unawaited with exceptions ignored.
            TaskEx.IgnoreExceptions(Task.Run(async () =>
            {
                foreach (object stopHandler in _stopHandlers.Select(handlerType => _lifetimeScope.Resolve(handlerType))
                                                            .OrderByPriority())
                {
                    if (stopHandler is ITaskFactory handlerFactory)
                    {
                        await handlerFactory.CreateTask().ConfigureAwait(false);
                    }
                }
            }));

            // The base stop runs without waiting for the stop handlers.
            base.OnStop();
        }

        /// <summary>
        /// Gets root view for provided child controller type.
        /// </summary>
        /// <param name="childType">Child controller type.</param>
        /// <returns>Root view.</returns>
        protected override Pulse.Scene.Node GetRootViewForCompositeChild(Type childType)
        {
            // Matching uses the current ChildType, which may be the left or right variant chosen
            // in SetupFeatureChildPositions.
            var feature = _childrenFromFeatures.FirstOrDefault(c => c.GameCompositeChildConfig.Registration
                                                                     .ChildType == childType);
            if (feature != null)
            {
                // RootViewFinder receives this controller so it can locate a view anywhere in the
                // game hierarchy.
                return feature.GameCompositeChildConfig.RootViewFinder != null
                           ? feature.GameCompositeChildConfig.RootViewFinder.Invoke(this)
                           : base.GetRootViewForCompositeChild(childType);
            }

            // The contest controller is placed under the game stage view, so
            // GetChild<GameController> must find an existing child. GameController is listed ahead
            // of the contest controller in ChildControllerTypes.
            if (childType == typeof(CompositeContestController))
            {
                // return root view of game stage
                return GetChild<GameController>().View;
            }
            
            return base.GetRootViewForCompositeChild(childType);
        }

        /// <summary>
        /// Initializes specified child controller.
        /// </summary>
        /// <param name="childRegistration">Child controller registration.</param>
        /// <param name="root">The root view.</param>
        /// <param name="operation">An operation.</param>
        /// <returns>Child controller.</returns>
        protected override IController InitCompositeChild(CompositeChildRegistration childRegistration,
                                                          Pulse.Scene.Node root,
                                                          GameOperation operation)
        {
            // GameController is built directly from the operation's GameView rather than resolved
            // from the container, and its view is attached under root.
            if (childRegistration.ChildType == typeof(GameController))
            {
                var controller = new GameController(Operation.GameView, Operation);
                root.AddChild(controller.View);
                return controller;
            }
            // The top panel controller is owned by the operation and reused here, not created;
            // only its view is attached under root.
            if (childRegistration.ChildType == typeof(ITopPanelController))
            {
                var controller = Operation.TopPanelController;
                root.AddChild(controller.GetView());
                return controller;
            }

            // Contest controllers and every feature-provided child are created by the base
            // implementation.
            return base.InitCompositeChild(childRegistration, root, operation);
        }
    }
}
