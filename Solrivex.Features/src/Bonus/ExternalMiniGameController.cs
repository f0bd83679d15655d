/*
 * Runs a purchased bonus mini game inside a popup. OnInitialize reads the bonus configuration from
 * the "Bonus" content, builds a BonusScene on its own layer node, and builds an ExternalBonusGame
 * that shares the scene's context and cancellation token, then starts the game. Scene and game
 * events go to private handlers, which call overridable hooks and track analytics events. On
 * finish or server error the handlers tear everything down and complete the operation. The
 * response captured at win or finish time decides the follow-up operations and how the balance is
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Network.Api.Bonus;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using MinigameEngine;
using MinigameEngine.Configuration;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Execute.Utils;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions;
using IResourceManager = Solrivex.Common.Resources.IResourceManager;

namespace Solrivex.Features.Bonus
{
    /// <inheritdoc />
    public class ExternalMiniGameController : OperationControllerBase<ExternalMiniGameOperation, ExternalMiniGameView>
    {
        private readonly IResourceManager _resourceManager;
        private readonly BonusApiService _bonusApiService;
        private readonly IAnalyticsService _analyticService;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ExternalBonusService _externalBonusService;
        private readonly IDisplayConfigurationGame _displayConfigurationGame;
        private readonly IGameIconProvider _iconProvider;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        /// <summary>
        /// Created in OnInitialize, and its token is shared by the scene and the game.
        /// DisposeInternal drops the reference and cancels it only when asked to interrupt.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Layer node that holds the bonus scene. DisposeInternal removes it from the view.
        /// </summary>
        private Node _bonusNode;
        /// <summary>
        /// Set when a coin win starts. BonusResult updates user data and the balance itself only
        /// while this is null, so once a fly node is found, the win handler does that refresh
        /// instead.
        /// </summary>
        private Node _flyStartNode;
        /// <summary>
        /// Latest game response cast with as, so it is null when the game holds another response
        /// type. It is written when a win starts and when the bonus is finishing, and BonusResult
        /// reads it.
        /// </summary>
        private IExternalBonusResponse _finalBonusResponse;

        /// <summary>
        /// Occurs when [bonus game created].
        /// </summary>
        public event Action<IBonusGame> BonusGameCreated = (a) => { };

        /// <summary>
        /// Gets the bonus game.
        /// </summary>
        /// <value>The bonus game.</value>
        public IBonusGame BonusGame { get; private set; }

        /// <summary>
        /// Gets the bonus scene.
        /// </summary>
        /// <value>The bonus scene.</value>
        public IBonusScene BonusScene { get; private set; }

        /// <summary>
        /// Gets the bonus response.
        /// </summary>
        /// <value>The bonus response.</value>
        public IBonusResponse BonusResponse { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalMiniGameController"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="operation">The operation.</param>
        /// <param name="bonusResponse">The bonus response.</param>
        /// <param name="resourceManager">The resource manager.</param>
        /// <param name="bonusApiService">The bonus API service.</param>
        /// <param name="analyticService">Analytic service.</param>
        /// <param name="userInfoHolder">The user info holder.</param>
        /// <param name="balanceUpdater">The balance updater.</param>
        /// <param name="externalBonusService">External bonus service.</param>
        /// <param name="displayConfigurationGame">display of Configuration for Game</param>
        /// <param name="iconProvider">Game icon provider</param>
        /// <param name="lobbyArenaHolder">Lobby Info holder</param>
        public ExternalMiniGameController
            (ExternalMiniGameView view,
            ExternalMiniGameOperation operation,
            IBonusResponse bonusResponse,
            IResourceManager resourceManager,
            BonusApiService bonusApiService,
            IAnalyticsService analyticService,
            IUserInfoHolder userInfoHolder,
            IBalanceUpdater balanceUpdater,
            ExternalBonusService externalBonusService,
            IDisplayConfigurationGame displayConfigurationGame,
            IGameIconProvider iconProvider,
            ILobbyArenaHolder lobbyArenaHolder)
            : base(view, operation)
        {
            _resourceManager = resourceManager;
            _bonusApiService = bonusApiService;
            // Starting response. OnInitialize passes it to BonusGame.Start and gives its type to
            // the game.
            BonusResponse = bonusResponse;
            _analyticService = analyticService;
            _userInfoHolder = userInfoHolder;
            _balanceUpdater = balanceUpdater;
            _externalBonusService = externalBonusService;
            _displayConfigurationGame = displayConfigurationGame;
            _iconProvider = iconProvider;
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        protected sealed override void OnInitialize()
        {
            base.OnInitialize();

            // Bonus layer node with draw order 1000 and no content manager of its own. Scene
            // content comes through the BonusResourceManager built below.
            _bonusNode = new Node(View.Game, null) { DrawOrder = 1000 };
            View.AddChild(_bonusNode);

            IHierarchicContentManager contentManager = _resourceManager.GetContentManager("Bonus");

            _cancellationTokenSource = new CancellationTokenSource();

            // The configuration is the bonus.json entry read through the content at this path
            // under the "Bonus" content manager.
            string buttonLocation = "BonusAfterPurchase.zip";

            BonusConfiguration bonusConfiguration =
                GetConfiguration(ContentExtensions.GetByPath(contentManager, buttonLocation), "bonus.json");

            // The scene and the game share one context instance and one token, so both see the
            // same state and the same cancellation.
            BonusContext bonusContext = new BonusContext();
            BonusScene = new BonusScene(new NodeWrapper(_bonusNode),
                                        bonusConfiguration,
                                        new BonusResourceManager(contentManager, _displayConfigurationGame.DisplayConfiguration),
                                        bonusContext,
                                        null,
                                        _cancellationTokenSource.Token);

            // The finish-properties action comes from the overridable
            // UpdateBonusFinishPropertiesWithCurrent, which returns null in this class.
            BonusGame = new ExternalBonusGame
                (BonusScene,
                _externalBonusService,
                bonusContext,
                _cancellationTokenSource.Token,
                UpdateBonusFinishPropertiesWithCurrent(),
                _iconProvider,
                _lobbyArenaHolder,
                BonusResponse.type);

            BonusGame.ServerException += OnServerExceptionInternal;

            // Raised after the game exists but before the scene handlers are attached and before
            // Start, so subscribers can set up the game before it runs.
            BonusGameCreated(BonusGame);

            // Handlers are attached before Start, so events raised while starting reach them.
            // DisposeInternal detaches the first four again.
            BonusScene.BonusFinishing += OnBonusFinishingInternal;
            BonusScene.BonusShown += OnBonusStartedInternal;
            BonusScene.BonusFinished += OnBonusFinishedInternal;
            BonusScene.BonusUpdated += OnBonusUpdatedInternal;
            BonusScene.WinStarted += BonusSceneOnWinStarted;

            BonusGame.Start(BonusResponse);
        }

        /// <summary>
        /// async void handler. Only a "coins" or "coins_and_extra" win goes on, flying coins from
        /// the chosen prize into the balance. Any other win name, a null win name or a missing
        /// response returns at once.
        /// </summary>
        private async void BonusSceneOnWinStarted()
        {
            _finalBonusResponse = BonusGame.BonusResponse as ExternalBonusResponse;

            if (_finalBonusResponse?.result?.WinName == null
                || (_finalBonusResponse.result.WinName != "coins_and_extra" && _finalBonusResponse.result.WinName != "coins"))
            {
                return;
            }

            // Looked up before the delay. A finish that arrives during the wait therefore sees a
            // non-null node and leaves the balance refresh to this method.
            _flyStartNode = GetFlyStartNode();
            // One-second pause before the coin flight starts.
            await Task.Delay(1000);

            if (_flyStartNode != null)
            {
                Vector2D position = _flyStartNode.GetNodeCenter();
                // User data is updated first, then the balance updater resumes with a spiral coin
                // flight from the node's centre.
                await _userInfoHolder.UpdateUserInfoSafe(_finalBonusResponse.UpdatedUser, null).ConfigureAwait(false);
                _balanceUpdater.ResumeUpdateWithCoin(position, CoinType.Spiral);
            }
        }

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        /// <param name="configLocation">The configuration location.</param>
        /// <returns>The bonus configuration.</returns>
        protected virtual BonusConfiguration GetConfiguration(IHierarchicContentManager contentManager, string configLocation)
        {
            // The stream is disposed when the block ends, after Read has finished with it.
            using (var configStream = contentManager.OpenStream(configLocation))
            {
                var jsonConfigReader = new JsonConfigurationReader(configStream, new JsonReaderWrapper());
                BonusConfiguration bonusConfiguration = jsonConfigReader.Read();

                return bonusConfiguration;
            }
        }

        /// <summary>
        /// Called when [server exception].
        /// </summary>
        protected virtual void OnServerException()
        {
        }

        /// <summary>
        /// Runs the hook, tracks bonusException, tears down without interrupting, then awaits the
        /// finished hook. It then completes the operation with a task holding null, so the caller
        /// receives no response after a server error.
        /// </summary>
        private async void OnServerExceptionInternal()
        {
            OnServerException();

            _analyticService.TrackEvent(new MgapClientEvent("bonusException", string.Empty), false, false);

            DisposeInternal(false);

            await OnBonusFinished();

            Operation.Complete(Task.FromResult<IExternalBonusResponse>(null));
        }

        /// <summary>
        /// Creates the mini game service.
        /// </summary>
        /// <returns>Mini game service.</returns>
        public IMiniGameService CreateMiniGameService()
        {
            // Builds a new service on each call, separate from the injected ExternalBonusService
            // that the game uses.
            return new ExternalBonusService(_bonusApiService, _analyticService);
        }

        /// <summary>
        /// Updates all bonus final properties with current mini-game properties.
        /// </summary>
        /// <returns>Action that updates the final properties.</returns>
        protected virtual Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> UpdateBonusFinishPropertiesWithCurrent()
        {
            // Subclasses can return an action here to adjust the final properties.
            // ExternalBonusGame receives whatever this returns.
            return null;
        }

        /// <summary>
        /// Closes the clicked.
        /// </summary>
        private void CloseClicked()
        {
        }

        /// <summary>
        /// Called when [stop].
        /// </summary>
        protected sealed override void OnStop()
        {
            base.OnStop();
        }

        protected virtual async Task OnBonusFinishing()
        {
            
        }

        /// <summary>
        /// Captures the final response before the hook runs, so BonusResult has it even when no
        /// coin win started.
        /// </summary>
        private async void OnBonusFinishingInternal()
        {
            _finalBonusResponse = BonusGame.BonusResponse as ExternalBonusResponse;
            await OnBonusFinishing();
        }

        protected virtual async Task OnBonusFinished()
        {
        
        }

        /// <summary>
        /// Teardown comes first, then the hook and the bonusFinished event. The operation receives
        /// the BonusResult task itself, so its follow-up operations may still be running when
        /// completion is signalled.
        /// </summary>
        private async void OnBonusFinishedInternal()
        {
            DisposeInternal(false);
            await OnBonusFinished();

            _analyticService.TrackEvent(new MgapClientEvent("bonusFinished", string.Empty), false, false);

            Task<IExternalBonusResponse> returnTask = BonusResult();

            Operation.Complete(returnTask);
        }

        private async Task<IExternalBonusResponse> BonusResult()
        {
            // With no captured response nothing runs, and the task yields null.
            if (_finalBonusResponse != null)
            {
                // A free_spins win refreshes mega bonus info. Either experience booster size
                // refreshes XP booster info. Both checks run, but only one name can match.
                if (_finalBonusResponse.result.WinName == "free_spins")
                {
                    await Operation.Context.StartOperation<Login.Initialization.UpdateMegaBonusInfoOperation>()
                        .ConfigureAwait(false);
                }

                if (_finalBonusResponse.result.WinName == "experience_booster_small" ||
                    _finalBonusResponse.result.WinName == "experience_booster_big")
                {
                    await Operation.Context.StartOperation<Login.Initialization.UpdateXpBoosterInfoOperation>()
                        .ConfigureAwait(false);
                }

                // A null fly node covers non-coin wins and coin wins whose prize node was not
                // found. In those cases user data and the balance are refreshed here without the
                // coin flight.
                if (_flyStartNode == null)
                {
                    await _userInfoHolder.UpdateUserInfoSafe(_finalBonusResponse.UpdatedUser, null)
                        .ConfigureAwait(false);

                    _balanceUpdater.ResumeUpdate(true);
                }
            }

            return _finalBonusResponse;
        }

        /// <summary>
        /// Expects _finalBonusResponse and its currentRound to be non-null. The first selected
        /// button's index builds a prize id, for example index 3 gives "prize_3", and its
        /// "flyStartPoint" child is returned. The result is null when nothing is selected or any
        /// lookup step fails.
        /// </summary>
        private Node GetFlyStartNode()
        {
            if (_finalBonusResponse.currentRound.selectedButtons == null
                || _finalBonusResponse.currentRound.selectedButtons.Count == 0)
            {
                return null;
            }

            var index = _finalBonusResponse.currentRound.selectedButtons[0].index;

            // Goes through the scene's parent wrapper to reach the underlying node, because the
            // search uses Node.FindById. A scene of another type yields null.
            var internalOffer = BonusScene as BonusScene;
            var sourceInternalWrapper = internalOffer?.Parent as NodeWrapper;
            var source = sourceInternalWrapper?.Source;
            var itemsNode = source?.FindById($"prize_{index}");
            var flyStartNode = itemsNode?.FindById("flyStartPoint");
            return flyStartNode;
        }

        /// <summary>
        /// Called when bonus started.
        /// </summary>
        protected virtual void OnBonusStarted()
        {
        }

        private void OnBonusStartedInternal()
        {
            // Runs the hook first, then tracks bonusShown.
            OnBonusStarted();
            _analyticService.TrackEvent(new MgapClientEvent("bonusShown", string.Empty), false, false);
        }

        /// <summary>
        /// Called when bonus updated.
        /// </summary>
        protected virtual async Task OnBonusUpdated()
        {
        }
        private async void OnBonusUpdatedInternal()
        {
            await OnBonusUpdated();
        }

        /// <summary>
        /// Releases what OnInitialize built, in order: token source, scene handlers and scene,
        /// game, then the layer node. Each step checks for null and clears its field, so a second
        /// call does nothing. With interrupt true, the token is cancelled and the scene interrupted
        /// before disposal; both callers here pass false.
        /// </summary>
        private void DisposeInternal(bool interrupt)
        {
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
                View.RemoveChild(_bonusNode, ComponentRemoveMode.Remove);
                _bonusNode = null;
            }
        }
    }
}
