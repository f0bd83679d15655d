/*
 * Builds and runs a game-specific bonus round when the state machine enters the bonus state, then
 * folds its winnings back into the current spin response when it finishes. OnStateEntered creates
 * a cancellation source, loads the bonus configuration and attaches a fresh draw node under
 * "bonusMovingNode". It then hooks the scene and game events to the base handlers and starts the
 * game with BonusResponse. OnBonusFinishing processes the results and may share the bonus. It
 * adjusts TotalWin for free-spin or "spec" rounds, locks the balance for "spec" rounds outside
 * free spins, clears the bonus data and win icons, and resumes the state machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using MinigameEngine;
using MinigameEngine.Components;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Execute.Utils;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using Solrivex.Common.Services;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118 
{
    public class Game118NewBonusGameProvider : NewBonusGameProvider
    {
        /// <summary>
        /// Fetched once in the constructor and used only to lock the balance at the end of a "spec"
        /// bonus outside free spins.
        /// </summary>
        private IBalanceUpdater _balanceUpdater;
        
        // call base constructor
        public Game118NewBonusGameProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true, List<string> gameTypes = null, List<string> externalScenesIds = null, Dictionary<string, string> gameTypeToBonusId = null, bool hasFreeSpins = false, bool needSharing = false, params string[] fsTypes) :base(container, hideSlot, hideHud, gameTypes, externalScenesIds, gameTypeToBonusId, hasFreeSpins, needSharing, false, fsTypes)
        {
            _balanceUpdater = container.GetService<IBalanceUpdater>();
        }

        protected override void OnStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // A bonus is built only when a bonus response exists and the type filter is absent or
            // lists its type; a null type is matched as an empty string, so it passes only if the
            // filter holds "". Otherwise nothing is created or started.
            if (BonusResponse != null && (_gameTypes == null || _gameTypes.Contains(BonusResponse.type ?? string.Empty)))
            {
                // A new token for each bonus; the scene and the game both receive it, so
                // cancelling it reaches both.
                _cancellationTokenSource = new CancellationTokenSource();

                var miniGameService = CreateMiniGameService();

                var bonusId = GetBonusIdForType();

                var configManager = CreateConfigManager();
                // The config template is looked up by bonus id, with a fallback when no template
                // matches that id.
                var configuration = GetConfiguration(configManager, GetConfigTemplateWithFallback(configManager, bonusId));

                _bonusNode = new Node(_root.Game, null)
                {
                    DrawOrder = 700
                };
                // The bonus node must sit under "bonusMovingNode" before the scene wraps it, so
                // the bonus draws inside that part of the game tree.
                _root.FindById("bonusMovingNode").AddChild(_bonusNode);

                var bonusContext = new BonusContext();
                bonusContext.StorageRepositoryProvider = Container.GetService<ClientDataRepositoryProvider>();

                // Each external scene id is resolved to a node under the root and wrapped; when no
                // ids were given, null is passed on.
                var externalScenesIds = ExternalScenesIds != null
                    ? ExternalScenesIds.Select(id => (IResourceEntity)new NodeWrapper(_root.FindById(id))).ToList()
                    : null;

                BonusScene = new BonusScene(new NodeWrapper(_bonusNode), configuration, CreateResourceManager(bonusId), bonusContext,
                    externalScenesIds, _cancellationTokenSource.Token);

                BonusGame = new Game118NewBonusGame(BonusScene, configuration, miniGameService, bonusContext, _cancellationTokenSource.Token, UpdateBonusFinishPropertiesWithCurrent(), BonusResponse.type);

                BonusGame.ServerException += OnServerExceptionInternal;

                OnBonusCreated();

                // Scene events are subscribed before Start so the first show and any early finish
                // reach the handlers.
                BonusScene.BonusFinishing += OnBonusFinishingInternal;
                BonusScene.BonusShown += OnBonusStartedInternal;
                BonusScene.BonusFinished += OnBonusFinishedInternal;
                BonusScene.BonusUpdated += OnBonusUpdatedInternal;

                BonusGame.Start(BonusResponse);
            }
        }

        protected override async Task OnBonusFinishing()
        {
            ProcessBonusResults();
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;
            if (selectedButtons != null)
            {
                // Sharing happens only when no selected button has a free-spins type and the bonus
                // type is not "spec"; with a null _fsTypes no button matches, so the type check
                // alone decides.
                var fsButton = selectedButtons.FirstOrDefault(button => _fsTypes != null && _fsTypes.Contains(button.type));            
                if (fsButton == null && BonusGame.BonusResponse.type != "spec")
                {
                    
                    Container.GetService<IBonusSharer>().ShareBonus();
                }
            }

            

            // During free spins past their "started" event the bonus total replaces TotalWin; for
            // a "spec" bonus it is added instead. For example, TotalWin 50 and a bonus total of 20
            // give 20 in the free-spins case and 70 in the "spec" case.
            if (StateMachine.CurrentResponse.IsFreeSpins && StateMachine.CurrentResponse.FreeSpinsInfo.Event !="started" && BonusGame.BonusResponse.result != null)
            {
                StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.totalWin;
            }
            else if (StateMachine.CurrentResponse.BonusInfo?.type == "spec" && BonusGame.BonusResponse.result != null)
            {
                StateMachine.CurrentResponse.TotalWin += BonusGame.BonusResponse.result.totalWin;
            }

            // Locks the balance at the bonus total, or 0 when the result is missing, so the shown
            // balance holds until the win is applied.
            if (StateMachine.CurrentResponse?.BonusInfo?.type == "spec" && !StateMachine.CurrentResponse.IsFreeSpins)
            {
                _balanceUpdater.LockBalance(BonusGame.BonusResponse?.result?.totalWin ?? 0);
            }

            // Cleared only after the checks above, which still read BonusInfo.type.
            StateMachine.CurrentResponse.BonusInfo = null;

            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                // Strips the "bonus" and "bonusWild" icons from the win positions so they are not
                // highlighted again after the round.
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, new[] { "bonus", "bonusWild" });
            }


            // Resumed last so the state machine continues with the adjusted total and cleaned-up
            // response.
            StateMachine.Resume();
        }
    }
}
