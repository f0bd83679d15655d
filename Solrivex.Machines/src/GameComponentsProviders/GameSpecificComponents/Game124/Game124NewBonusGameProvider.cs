/*
 * Creates and starts the game-specific bonus when the provider's state is entered, replacing the
 * base setup so the bonus is a Game124NewBonusGame that also receives the wheel component. The
 * setup builds a bonus node and scene, subscribes to the scene's lifecycle events, and only then
 * starts the game with the bonus response.
 */
using System;
using System.Linq;
using System.Threading;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    public class Game124NewBonusGameProvider : NewBonusGameProvider
    {
        private Game124WheelComponent _game124WheelComponent;

        /// <summary>
        /// The argument passed as false between needSharing and fsTypes is fixed here, so callers
        /// of this provider cannot set it.
        /// </summary>
        public Game124NewBonusGameProvider(ServiceContainer container,
            bool hideSlot = true, bool hideHud = true, System.Collections.Generic.List<string> gameTypes = null,
            System.Collections.Generic.List<string> externalScenesIds = null,
            System.Collections.Generic.Dictionary<string, string> gameTypeToBonusId = null,
            bool hasFreeSpins = false, bool needSharing = true, params string[] fsTypes)
            : base(container, hideSlot, hideHud, gameTypes, externalScenesIds, gameTypeToBonusId, hasFreeSpins, needSharing, false, fsTypes)
        {
            // The wheel component is fetched once and handed to every bonus game this provider
            // builds later.
            _game124WheelComponent = container.GetService<Game124WheelComponent>();
        }

        protected override void OnStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Nothing is set up when there is no bonus response, or when a type filter exists and
            // lacks the response type; a null type is matched as an empty string.
            if (BonusResponse == null || !(_gameTypes == null || _gameTypes.Contains(BonusResponse.type ?? string.Empty)))
                return;

            // A new cancellation source on each entry; its token goes to both the scene and the
            // game.
            _cancellationTokenSource = new CancellationTokenSource();
            var miniGameService = CreateMiniGameService();
            var bonusId = GetBonusIdForType();
            var configManager = CreateConfigManager();
            var configuration = GetConfiguration(configManager, GetConfigTemplateWithFallback(configManager, bonusId));
            // The bonus root node gets DrawOrder 700 and is attached under the scene's
            // bonusMovingNode.
            _bonusNode = new Node(_root.Game) { DrawOrder = 700 };
            _root.FindById("bonusMovingNode").AddChild(_bonusNode);
            var bonusContext = new MinigameEngine.Messaging.BonusContext();

            bonusContext.StorageRepositoryProvider = Container.GetService<ClientDataRepositoryProvider>();

            // Each external scene id is wrapped as an attachable resource; without ids the list
            // stays null.
            var attachableResources = ExternalScenesIds?.Select<string, MinigameEngine.Resources.IResourceEntity>(id => new NodeWrapper(_root.FindById(id))).ToList();
            BonusScene = new MinigameEngine.BonusScene(new NodeWrapper(_bonusNode), configuration, CreateResourceManager(bonusId), bonusContext, attachableResources, _cancellationTokenSource.Token);
            BonusGame = new Game124NewBonusGame(BonusScene, configuration, miniGameService, bonusContext, _cancellationTokenSource.Token, UpdateBonusFinishPropertiesWithCurrent(), BonusResponse.type, _game124WheelComponent);
            BonusGame.ServerException += OnServerExceptionInternal;

            // Runs after the game exists and its server exception handler is attached, but before
            // the scene events are subscribed.
            OnBonusCreated();

            BonusScene.BonusFinishing += OnBonusFinishingInternal;
            BonusScene.BonusShown += OnBonusStartedInternal;
            BonusScene.BonusFinished += OnBonusFinishedInternal;
            BonusScene.BonusUpdated += OnBonusUpdatedInternal;

            // Start comes last, so every handler above is already attached when the game begins.
            BonusGame.Start(BonusResponse);
        }
    }
}
