/*
 * Builds the bonus round when this provider's state is entered with an accepted BonusResponse. It
 * creates the mini-game service, the configuration, a scene node under bonusMovingNode, a
 * BonusScene and a Game136NewBonusGame, hooks up the scene's events and starts the game. When the
 * bonus starts, PrepareProgress sets the hook and progress nodes from the current response's round
 * data before the base start handling runs. When the bonus finishes, results are processed, the
 * bonus may be shared, bonus win icons are stripped and the state machine is resumed.
 */
using System.Collections.Generic;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using MinigameEngine;
using MinigameEngine.Components;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Messaging;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Features.Bonus.Wrappers;
using MinigameEngine.Resources;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Common.Services;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136
{
    public class Game136BonusGameProvider : NewBonusGameProvider
    {
        private ISlotContentManagerProvider _slotContentManagerProvider;

        /// <summary>
        /// Passes its options on to the base constructor with a fixed false ahead of fsTypes, so
        /// callers cannot set that base option through this class.
        /// </summary>
        public Game136BonusGameProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true, List<string> gameTypes = null, List<string> externalScenesIds = null, Dictionary<string, string> gameTypeToBonusId = null, bool hasFreeSpins = false, bool needSharing = true, params string[] fsTypes)
            : base(container, hideSlot, hideHud, gameTypes, externalScenesIds, gameTypeToBonusId, hasFreeSpins, needSharing, false, fsTypes)
        {
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
        }

        protected override void OnStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The bonus is built only when a response exists and its type is accepted. A null
            // _gameTypes accepts every type, and a null type is matched as the empty string, so it
            // passes only if the list contains "".
            if (BonusResponse != null && (_gameTypes == null || _gameTypes.Contains(BonusResponse.type ?? string.Empty)))
            {
                // A new token source is made on each entry, and its token goes to both the scene
                // and the game so that one cancellation reaches both.
                _cancellationTokenSource = new CancellationTokenSource();
                
                var miniGameService = CreateMiniGameService();

                var bonusId = GetBonusIdForType();
                var configManager = CreateConfigManager();
                // The template is looked up through GetConfigTemplateWithFallback for the bonus id
                // mapped from the response type.
                var config = GetConfiguration(configManager, GetConfigTemplateWithFallback(configManager, bonusId));

                // The bonus content lives in its own node with draw order 700, attached under the
                // node with id bonusMovingNode.
                _bonusNode = new Node(_root.Game) { DrawOrder = 700 };
                _root.FindById("bonusMovingNode").AddChild(_bonusNode);

                var bonusContext = new BonusContext();
                bonusContext.StorageRepositoryProvider = Container.GetService<ClientDataRepositoryProvider>();
                // This is null when ExternalScenesIds is null; otherwise each id is looked up
                // under the root and wrapped as a resource entity.
                var externalScenes = ExternalScenesIds?.Select(id => (IResourceEntity)new NodeWrapper(_root.FindById(id))).ToList();


                BonusScene = new BonusScene(new NodeWrapper(_bonusNode), config, CreateResourceManager(bonusId), bonusContext, externalScenes, _cancellationTokenSource.Token);

                // The finish-properties updater and the response type go to the game-specific
                // bonus game, which installs its own message resolver.
                BonusGame = new Game136NewBonusGame(BonusScene, config, miniGameService, bonusContext, _cancellationTokenSource.Token, UpdateBonusFinishPropertiesWithCurrent(),  BonusResponse.type);
                BonusGame.ServerException += OnServerExceptionInternal; 
                OnBonusCreated();

                // Scene handlers are attached before Start, so any event raised while the game
                // starts is handled.
                BonusScene.BonusFinishing += OnBonusFinishingInternal;
                BonusScene.BonusShown += OnBonusStartedInternal;
                BonusScene.BonusFinished += OnBonusFinishedInternal;
                BonusScene.BonusUpdated += OnBonusUpdatedInternal;

                BonusGame.Start(BonusResponse);
            }
        }

        /// <summary>
        /// Processes the results, then shares the bonus only when the round's selected buttons
        /// exist, none of them has a type listed in _fsTypes, and FreeSpinsInfo is absent or its
        /// event is not "finished". A null _fsTypes means no button matches. Nothing is awaited, so
        /// every step runs synchronously.
        /// </summary>
        protected override async Task OnBonusFinishing()
        {
            ProcessBonusResults();

            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;
            if (selectedButtons != null)
            {
                var fsButton = selectedButtons.FirstOrDefault(button => _fsTypes != null && _fsTypes.Contains(button.type));
                if (fsButton == null)
                {
                    if (BonusGame.BonusResponse.FreeSpinsInfo == null || BonusGame.BonusResponse.FreeSpinsInfo.Event != "finished")
                    {
                        Container.GetService<IBonusSharer>().ShareBonus();
                    }
                }
            }

            // BonusInfo is cleared and the bonus and bonusWild win icons are filtered out before
            // Resume, so the state machine continues with the bonus data removed.
            StateMachine.CurrentResponse.BonusInfo = null;

            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, "bonus", "bonusWild");
            }

            StateMachine.Resume();
        }
        public override IMiniGameService CreateMiniGameService()
        {
            return new Game136BonusService(Container, Container.GetService<ISlotsApiService>());
        }

        protected override void OnBonusStarted() 
        {
            PrepareProgress();
            
            base.OnBonusStarted();
        }

        /// <summary>
        /// Restores the hook and progress visuals from the current response when the bonus starts,
        /// and does nothing without BonusInfo or a current round. Hook nodes that are not found are
        /// skipped.
        /// </summary>
        protected void PrepareProgress()
        {
            if (_stateMachine.CurrentResponse.BonusInfo == null || _stateMachine.CurrentResponse.BonusInfo.currentRound == null) return;

            var parentNode = BonusNode;

            var progressNode = parentNode.FindById("pick_progress");
            var displayedPick = 0;

            if (_stateMachine.CurrentResponse.BonusInfo.currentRound.roundType == "T1")
            {
                // Example: attemps 3 and attempsUsed 2 give displayedPick 5. The loop sends
                // use_hook to hook_5 and hook_4, one hook per used attempt, and the progress node
                // gets pick_5.
                displayedPick = _stateMachine.CurrentResponse.BonusInfo.currentRound.attemps + _stateMachine.CurrentResponse.BonusInfo.currentRound.attempsUsed;

                for (int i = displayedPick; i > _stateMachine.CurrentResponse.BonusInfo.currentRound.attemps; i--)
                {
                    var hookNode = parentNode.FindById("hook_" + i);
                    if (hookNode != null)
                    {
                        hookNode.StateMachine.SendEvent(new ParamEvent<string>("use_hook"));
                    }
                }
            }
            else
            {
                // Any other round type shows the paytable size as the pick count and marks hook_0
                // through hook_10 as used.
                displayedPick = _stateMachine.CurrentResponse.BonusInfo.currentRound.paytable.Count;

                for (int i = 0; i < 11; i++)
                {
                    var hookNode = parentNode.FindById("hook_" + i);
                    if (hookNode != null)
                    {
                        hookNode.StateMachine.SendEvent(new ParamEvent<string>("use_hook"));
                    }
                }
            }

            // The progress node receives an event named pick_ followed by the count, for example
            // pick_5.
            progressNode.StateMachine.SendEvent(new ParamEvent<string>("pick_" + displayedPick));

        }
    }
}
