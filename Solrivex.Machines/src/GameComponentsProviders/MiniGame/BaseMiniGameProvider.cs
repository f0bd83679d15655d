/*
 * Builds, runs and tears down a minigame scene each time the slot's game state machine enters a
 * chosen state. The constructor resolves shared services from the container and subscribes to that
 * state's Entered and Exited events. On entry, if the current bonus response matches the accepted
 * types, it builds a cancellation source, a service, a configuration and a new node under
 * "bonusMovingNode". It then creates the scene and game, wires their events and starts the game.
 * Scene events drive the rest: shown hides the slot and HUD, finishing restores them, and finished
 * raises BonusFinished and then tears everything down through DisposeInternal. Subclasses supply
 * the response, config template, resources, service and config manager, and customise behaviour
 * through the virtual hooks.
 */
using Solrivex.Common.View;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using MinigameEngine.Configuration;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Execute.Utils;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Features.Tutorial;
using reelengine.pcl;
using Solrivex.Features.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    public abstract class BaseMiniGameProvider : IMiniGameProvider, IBackHandler, IDisposable, IBonusEventAsyncProcessor
    {
        /// <summary>
        /// Static, so one list is shared by every provider instance, and it is publicly mutable.
        /// </summary>
        static public List<string> ParlayGameTypes = new List<string>()
        {
            "gamble",
            "gambleScatter"
        };

        protected readonly ServiceContainer Container;
        /// <summary>
        /// When null, every response type is accepted; otherwise OnStateEntered only starts a bonus
        /// whose type is in this list.
        /// </summary>
        protected readonly List<string> _gameTypes;
        protected readonly LobbyFacade LobbyFacade;
        protected readonly SolrivexGameResourcesProvider _slotResourcesProvider;
        protected readonly IBonusExternalEventAsyncProcessor _bonusEventAsyncProcessor;
        /// <summary>
        /// When true, the slot node is hidden while the bonus is shown and restored when it starts
        /// finishing; _hideHud does the same for the footer.
        /// </summary>
        protected readonly bool _hideSlot;
        protected readonly bool _hideHud;

        protected GameStateMachine<ISpinResponse> _stateMachine;
        protected Node _bonusNode;
        protected Node _root;
        protected INavigationStack _navigationStack;
        /// <summary>
        /// Created anew for each bonus in OnStateEntered, and its token is given to both scene and
        /// game. DisposeInternal cancels it only when interrupting, then drops it.
        /// </summary>
        protected CancellationTokenSource _cancellationTokenSource;
        protected Dictionary<string, string> _gameTypeToBonusId;
        protected readonly ITutorialManager _tutorialManager;

        /// <summary>
        /// Ids of nodes under the game root that are wrapped and handed to the scene as extra
        /// resource entities.
        /// </summary>
        protected List<string> ExternalScenesIds;
        private IBonusCustomPropertiesComponent _bonusCustomPropertiesComponent;

        /// <summary>
        /// Each event starts with an empty handler, so the Invoke calls below need no null check.
        /// </summary>
        public event Action<IBonusGame> BonusGameCreated = (a) => { };
        public event Action<BonusFinishedArgs> BonusFinished = (a) => { };
        public event Action<IBonusRound> BonusUpdated = (a) => { };

        /// <summary>
        /// The state named by stateId must exist in the root state tree, because the result of
        /// FindStateById is used directly.
        /// </summary>
        protected BaseMiniGameProvider(ServiceContainer container, string stateId, List<string> gameTypes, List<string> externalScenesIds, bool hideSlot, bool hideHud, Dictionary<string, string> gameTypeToBonusId = null)
        {
            ExternalScenesIds = externalScenesIds;
            Container = container;
            _bonusCustomPropertiesComponent = container.GetService<IBonusCustomPropertiesComponent>();
            _gameTypes = gameTypes;
            _hideSlot = hideSlot;
            _hideHud = hideHud;
            _root = Container.GetService<ISlotGame>().GameNode;
            LobbyFacade = container.GetService<LobbyFacade>();
            _navigationStack = Container.GetService<INavigationStack>();
            _bonusEventAsyncProcessor = container.GetService<IBonusExternalEventAsyncProcessor>();
            // The as-cast gives null for any other provider type, and the hide and show steps
            // dereference it whenever _hideSlot or _hideHud is set.
            _slotResourcesProvider = container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            _tutorialManager = container.GetService<ITutorialManager>();
            // Default mapping used when none is given: a response of type "bonusGame2" yields
            // bonus id "1", which then selects the config template and resource manager.
            _gameTypeToBonusId = gameTypeToBonusId ?? new Dictionary<string, string>()
            {
                { "bonusGame1", "0"},
                { "bonusGame2", "1"}
            };

            var state = StateMachine.RootState.FindStateById(stateId);
            // The lambdas read CurrentResponse and PreviousResponse when the event fires, not when
            // the constructor runs.
            state.Entered += () => OnStateEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            state.Exited += () => OnStateExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
        }

        public abstract string GetConfigTemplate(string miniGameId = "");

        public abstract IResourceManager CreateResourceManager(string bonusId = "");

        public abstract IMiniGameService CreateMiniGameService();

        public abstract IHierarchicContentManager CreateConfigManager();

        public abstract IBonusResponse BonusResponse { get; }

        public GameStateMachine<ISpinResponse> StateMachine
        {
            get
            {
                // Resolved lazily and cached; the constructor itself triggers the first resolution
                // when it looks up the state.
                return _stateMachine ?? (_stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine);
            }
        }

        public Node BonusNode
        {
            get { return _bonusNode; }
        }

        public IBonusGame BonusGame { get; protected set; }

        public IBonusScene BonusScene { get; protected set; }

        protected virtual void OnStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The type is compared as an empty string when null. Example: _gameTypes is ["gamble"]
            // and the type is null, so "" is not contained and no bonus starts.
            if (BonusResponse == null ||
                (_gameTypes != null && !_gameTypes.Contains(BonusResponse.type ?? string.Empty))) return;

            // A fresh source per bonus, so a later Dispose cancels only the bonus currently
            // running.
            _cancellationTokenSource = new CancellationTokenSource();
            var miniGameService = CreateMiniGameService();
            var miniGameId = GetBonusIdForType();
            var contentManager = CreateConfigManager();
            var bonusConfig = GetConfiguration(contentManager, GetConfigTemplateWithFallback(contentManager, miniGameId));
            // A new container node drawn at order 700. DisposeInternal removes it from
            // "bonusMovingNode" and disposes it.
            _bonusNode = new Node(_root.Game, null) { DrawOrder = 700 };
            _root.FindById("bonusMovingNode").AddChild(_bonusNode);
            var bonusContext = new BonusContext();
            bonusContext.StorageRepositoryProvider = Container.GetService<ClientDataRepositoryProvider>();

            // scenes stays null when no external scene ids were given.
            var scenes = ExternalScenesIds?.Select(id =>
                new NodeWrapper(_root.FindById(id)) as IResourceEntity).ToList();

            // Passing this as the event processor lets the scene call the Process* methods below
            // around finish, update and win steps.
            BonusScene = new MinigameEngine.BonusScene(new NodeWrapper(_bonusNode), bonusConfig, CreateResourceManager(miniGameId), bonusContext, scenes, _cancellationTokenSource.Token, this);
            BonusGame = new BonusGame(BonusScene, miniGameService, bonusContext, _cancellationTokenSource.Token,
                UpdateBonusFinishPropertiesWithCurrent(), BonusResponse.type, _bonusCustomPropertiesComponent);
            BonusGame.ServerException += OnServerExceptionInternal;

            // Raised before the scene events are wired and before Start, so subscribers see the
            // game before it runs.
            BonusGameCreated.Invoke(BonusGame);

            BonusScene.BonusFinishing += OnBonusFinishingInternal;
            BonusScene.BonusShown += OnBonusStartedInternal;
            BonusScene.BonusFinished += OnBonusFinishedInternal;
            BonusScene.BonusUpdated += OnBonusUpdatedInternal;

            // The scene callbacks are subscribed first, so no shown, updated or finished event can
            // be missed once Start runs.
            BonusGame.Start(BonusResponse);
        }

        /// <summary>
        /// The bonus id mapped to the response's type, or an empty string when the type is null or
        /// not mapped.
        /// </summary>
        protected string GetBonusIdForType()
        {
            return BonusResponse.type != null && _gameTypeToBonusId.ContainsKey(BonusResponse.type) ? _gameTypeToBonusId[BonusResponse.type] : string.Empty;
        }

        /// <summary>
        /// Lets subclasses raise BonusGameCreated again for the current BonusGame.
        /// </summary>
        protected void OnBonusCreated()
        {
            BonusGameCreated.Invoke(BonusGame);
        }

        protected virtual void OnServerException()
        {
        }

        /// <summary>
        /// Runs the subclass hook, waits until the error dialog completes, then ends the game with
        /// a back-to-lobby result.
        /// </summary>
        protected async void OnServerExceptionInternal()
        {
            OnServerException();
            await Container.GetService<ISomethingWentWrongShower>().ShowSomethingWentWrong();
            Container.GetService<IGameNavigator>().CompleteGame(new BackToLobbyGameResult());
        }

        protected virtual async Task OnBonusFinishing()
        {
        }


        /// <summary>
        /// The base class has no fallback and returns GetConfigTemplate directly; subclasses can
        /// probe contentManager first.
        /// </summary>
        protected virtual string GetConfigTemplateWithFallback(IHierarchicContentManager contentManager, string miniGameId = "")
        {
            return GetConfigTemplate(miniGameId);
        }

        protected async void OnBonusFinishingInternal()
        {
            // The subclass hook runs first; Visible and Active are both restored only after it
            // completes.
            await OnBonusFinishing();

            if (_hideSlot)
                _slotResourcesProvider.SlotNode.Visible = _slotResourcesProvider.SlotNode.Active = true;
            if (_hideHud)
                _slotResourcesProvider.Footer.Visible = _slotResourcesProvider.Footer.Active = true;
        }

        protected virtual async Task OnBonusFinished()
        {
        }

        protected async void OnBonusFinishedInternal()
        {
            // Raised while BonusGame is still set, because DisposeInternal nulls it right after.
            BonusFinished?.Invoke(BonusGame.FinishedArgs);
            // Not interrupting: the token is not cancelled and the scene is not told to interrupt,
            // since it finished normally.
            DisposeInternal(interrupt: false);

            // Runs after teardown, so BonusGame, BonusScene and BonusNode are already null inside
            // OnBonusFinished overrides.
            await OnBonusFinished();
        }

        protected virtual void OnBonusStarted()
        {
        }

        protected void OnBonusStartedInternal()
        {
            // Registration and the tutorial pause are undone by the Unregister and Resume calls at
            // the end of DisposeInternal.
            _navigationStack.Register(this);
            _tutorialManager.Pause(false);

            // The hook runs before the slot and footer are hidden.
            OnBonusStarted();
            if (_hideSlot)
                _slotResourcesProvider.SlotNode.Visible = _slotResourcesProvider.SlotNode.Active = false;
            if (_hideHud)
                _slotResourcesProvider.Footer.Visible = _slotResourcesProvider.Footer.Active = false;
        }

        protected virtual async Task OnBonusUpdated()
        {
        }

        protected async void OnBonusUpdatedInternal()
        {
            BonusUpdated?.Invoke(BonusGame.BonusResponse.currentRound);

            await OnBonusUpdated();
        }

        protected void OnStateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
        }

        protected virtual BonusConfiguration GetConfiguration(IHierarchicContentManager contentManager, string configLocation)
        {
            // The stream is disposed once Read returns the parsed configuration.
            using (var configStream = contentManager.OpenStream(configLocation))
            {
                var reader = new JsonConfigurationReader(configStream, new JsonReaderWrapper());
                return reader.Read();
            }
        }

        public void Dispose()
        {
            // An outside dispose counts as an interruption, so the token is cancelled and the
            // scene is interrupted.
            DisposeInternal(true);
        }

        protected void DisposeInternal(bool interrupt)
        {
            // Each part is guarded by a null check, so a second call only repeats the Unregister
            // and Resume steps.
            if (_cancellationTokenSource != null)
            {
                if (interrupt)
                {
                    _cancellationTokenSource.Cancel();
                }

                _cancellationTokenSource = null;
            }

            if (BonusScene != null)
            {
                // The handlers are detached before InterruptBonus and Dispose, so events raised
                // during teardown do not reach this provider.
                BonusScene.BonusFinishing -= OnBonusFinishingInternal;
                BonusScene.BonusShown -= OnBonusStartedInternal;
                BonusScene.BonusFinished -= OnBonusFinishedInternal;
                BonusScene.BonusUpdated -= OnBonusUpdatedInternal;
                if (interrupt)
                {
                    BonusScene.InterruptBonus();
                }
                BonusScene.Dispose();
                BonusScene = null;
            }

            if (BonusGame != null)
            {
                BonusGame.ServerException -= OnServerExceptionInternal;
                BonusGame.Dispose();
                BonusGame = null;
            }
            if (_bonusNode != null)
            {
                // Removes from "bonusMovingNode", where the node was added.
                _root.FindById("bonusMovingNode").RemoveChild(_bonusNode, ComponentRemoveMode.Dispose);
                _bonusNode = null;
            }

            _navigationStack.Unregister(this);

            _tutorialManager.Resume(false);
        }

        /// <summary>
        /// Always ends the game with a back-to-lobby result and returns true to mark the key as
        /// handled.
        /// </summary>
        public bool HandleBackKey()
        {
            var gameNavigator = Container.GetService<IGameNavigator>();
            gameNavigator.CompleteGame(new BackToLobbyGameResult());
            return true;
        }

        protected IList<ReelWinPostion> RemoveWinIcons(IList<ReelWinPostion> positions, params string[] types)
        {
            // Only the first position whose Type matches is removed. Example: types [bonus, wild,
            // bonus] with "bonus" leaves [wild, bonus]. The list passed in is changed in place and
            // returned.
            var positionToBeRemoved = positions.FirstOrDefault(pos => types.Contains(pos.Type));
            if (positionToBeRemoved != null)
            {
                positions.Remove(positionToBeRemoved);
            }

            return positions;
        }

        protected virtual Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>>
            UpdateBonusFinishPropertiesWithCurrent()
        {
            // Null means BonusGame gets no callback to update finish properties.
            return null;
        }

        public Task ProcessBeforeBonusFinishEvent()
        {
            // A completed task is returned when no external processor is registered or when it
            // returns null.
            return _bonusEventAsyncProcessor?.ProcessActionsBeforeBonusClose(BonusGame.BonusResponse, BonusNode)
                   ?? Task.FromResult(true);
        }

        public Task ProcessAfterBonusFinishEvent()
        {
            return _bonusEventAsyncProcessor?.ProcessActionsAfterBonusClose(BonusGame.BonusResponse, BonusNode)
                   ?? Task.FromResult(true);
        }

        public Task ProcessBeforeBonusUpdatedEvent()
        {
            return _bonusEventAsyncProcessor?.ProcessActionsBeforeBonusUpdate(BonusGame.BonusResponse, BonusNode)
                   ?? Task.FromResult(true);
        }

        public Task ProcessBeforeWinEvent()
        {
            return _bonusEventAsyncProcessor?.ProcessActionsBeforeWin(BonusGame.BonusResponse, BonusNode)
                   ?? Task.FromResult(true);
        }
    }
}
