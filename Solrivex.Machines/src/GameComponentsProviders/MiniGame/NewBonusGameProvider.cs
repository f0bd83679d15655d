/*
 * Runs a bonus mini-game built on NewBonusGame and merges its results into the slot's current spin
 * response. On entering the state it builds the scene, game and cancellation token, wires the
 * scene's events and starts the game with the pending bonus response. When the scene is finishing,
 * OnBonusFinishing applies ProcessBonusResults, which records free spins, configured bets, special
 * symbol groups, total win, rebuy data and win lines. It then shares the bonus if needed and
 * clears BonusInfo. The state machine resumes only later, in OnBonusFinished.
 */
using System;
using System.Collections.Generic;
using MinigameEngine.Messaging;


using System.Linq;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;

using Pulse;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using MinigameEngine;


using Solrivex.Features.Bonus.Wrappers;
using MinigameEngine.Resources;
using System.Threading;
using Autofac;
using MinigameEngine.Execute.Utils;
using MinigameEngine.Components;
using MinigameEngine.Configuration.Elements;
using ReelEngine.NetAPI;


namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    public class NewBonusGameProvider : BonusGameProvider
    {
        protected bool _hasFreeSpins = false;
        protected string[] _fsTypes;
        /// <summary>
        /// Forwarded unchanged to NewBonusGame.
        /// </summary>
        private bool _skipLastRound;
        private bool _needSharing = true;

        public NewBonusGameProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true,
            List<string> gameTypes = null, List<string> externalScenesIds = null,
            Dictionary<string, string> gameTypeToBonusId = null, bool hasFreeSpins = false, bool needSharing = true,
            bool skipLastRound = false, params string[] fsTypes)
            : base(container, hideSlot, hideHud, gameTypes, externalScenesIds, gameTypeToBonusId, true)
        {
            _hasFreeSpins = hasFreeSpins;
            _fsTypes = fsTypes;
            _needSharing = needSharing;
            _skipLastRound = skipLastRound;
        }

        protected override void OnStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Nothing is built unless a bonus response is pending and its type passes the
            // _gameTypes filter; a null filter accepts every type and a null type is matched as an
            // empty string.
            if (BonusResponse != null && (_gameTypes == null || _gameTypes.Contains(BonusResponse.type ?? string.Empty)))
            {
                // A fresh token source per bonus; its token is handed to both the scene and the
                // game.
                _cancellationTokenSource = new CancellationTokenSource();
                var miniGameService = CreateMiniGameService();

                var gameTypeId = GetBonusIdForType();
                var configManager = CreateConfigManager();
                var config = GetConfiguration(configManager, GetConfigTemplateWithFallback(configManager, gameTypeId));
                _bonusNode = new Node(_root.Game);
                _bonusNode.DrawOrder = 700; //fix for earning end of bonus overlapped by bonus
                // The bonus node is attached under the node with id bonusMovingNode.
                _root.FindById("bonusMovingNode").AddChild(_bonusNode);

                var bonusContext = new BonusContext();
                bonusContext.StorageRepositoryProvider = Container.GetService<ClientDataRepositoryProvider>();

                // Each configured external scene id is looked up in the root and wrapped; with no
                // ids the list is null.
                var externalScenes = ExternalScenesIds?.Select(id => new NodeWrapper(_root.FindById(id))).ToList<IResourceEntity>();
                BonusScene = new BonusScene(new NodeWrapper(_bonusNode), config, CreateResourceManager(gameTypeId),
                    bonusContext, externalScenes, _cancellationTokenSource.Token, this);
                BonusGame = new NewBonusGame(BonusScene, config, miniGameService, bonusContext,
                    _cancellationTokenSource.Token,
                    UpdateBonusFinishPropertiesWithCurrent(),
                    BonusResponse.type, _skipLastRound);
                BonusGame.ServerException += OnServerExceptionInternal;

                OnBonusCreated();
                // All scene handlers are attached before BonusGame.Start below.
                BonusScene.BonusFinishing += OnBonusFinishingInternal;
                BonusScene.BonusShown += OnBonusStartedInternal;
                BonusScene.BonusFinished += OnBonusFinishedInternal;
                BonusScene.BonusUpdated += OnBonusUpdatedInternal;

                BonusGame.Start(BonusResponse);
            }
        }

        /// <summary>
        /// Resumes the state machine before running the base finishing work, since OnBonusFinishing
        /// here does not resume it.
        /// </summary>
        protected override Task OnBonusFinished()
        {
            StateMachine.Resume();
            return base.OnBonusFinished();
        }


        protected override async Task OnBonusFinishing()
        {
            // ProcessBonusResults runs first; the share check below uses the same button match.
            ProcessBonusResults();

            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;
            if (selectedButtons != null)
            {
                // A null _fsTypes matches no button, so the bonus is shared whenever sharing is on
                // and buttons were selected.
                var fsButton = selectedButtons.FirstOrDefault(button => _fsTypes != null && _fsTypes.Contains(button.type));
                if (fsButton == null && _needSharing)
                {
                    Container.GetService<IBonusSharer>().ShareBonus();
                }
            }

            // Unlike the free-spins provider, BonusInfo stays null here; it is not restored from
            // the bonus response.
            StateMachine.CurrentResponse.BonusInfo = null;

            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, new[] { "bonus", "bonusWild" });
            }
        }

        /// <summary>
        /// Reads only the bonus response and writes only the current response; free-spins events
        /// are set here only when a listed button was selected.
        /// </summary>
        protected virtual void ProcessBonusResults()
        {
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;

            if (selectedButtons != null)
            {
                var fsButton =
                    selectedButtons.FirstOrDefault(button => _fsTypes != null && _fsTypes.Contains(button.type));

                // The FreeSpinsInfo built or marked here may be replaced below when the bonus
                // response carries its own.
                if (fsButton != null)
                {
                    if (StateMachine.CurrentResponse.FreeSpinsInfo == null)
                    {
                        //starting new free spin game
                        StateMachine.CurrentResponse.FreeSpinsInfo = new ReelEngine.NetAPI.FreeSpinsInfo()
                        {
                            Event = "started",
                            InitialFrom = "BASE_GAME"
                        };
                    }
                    else
                    {
                        //adding spins do existing free spin game
                        StateMachine.CurrentResponse.FreeSpinsInfo.Event = "added";
                    }

                    // update FreeSpin configuredBets
                    var configuredBets = BonusGame.BonusResponse.ConfiguredBets;
                    // Configured bets are copied only when they hold a
                    // "DividedProgressiveCollector" entry that itself has a "configuredBets" key;
                    // otherwise the response keeps its own.
                    if (configuredBets != null &&
                        configuredBets.ContainsKey("DividedProgressiveCollector") &&
                        configuredBets["DividedProgressiveCollector"].ContainsKey("configuredBets"))
                    {
                        StateMachine.CurrentResponse.ConfiguredBets = configuredBets;
                    }
                }
            }

            // Special symbol groups are appended to any already on the response, never replacing
            // them.
            if (this.BonusGame.BonusResponse?.result?.SpecGroups != null)
            {
                if(StateMachine.CurrentResponse.SpecialSymbolGroups == null) StateMachine.CurrentResponse.SpecialSymbolGroups = new List<ReelEngine.NetAPI.SpecialSymbolGroup>();
                foreach (var specialSymbolGroup in this.BonusGame.BonusResponse.result.SpecGroups)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups.Add(specialSymbolGroup);
                }
            }

            if (this.BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = this.BonusGame.BonusResponse.FreeSpinsInfo;

                // Example: event "added" with a result.totalWin of 250 sets TotalWin to 250; event
                // "started" takes FreeSpinsInfo.TotalWin, or 0 when that is null.
                if (BonusGame.BonusResponse.FreeSpinsInfo.Event == "started" || this.BonusGame.BonusResponse.result == null)
                {
                    StateMachine.CurrentResponse.TotalWin = StateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
                }
                else
                {
                    StateMachine.CurrentResponse.TotalWin = this.BonusGame.BonusResponse.result.totalWin;
                }
            }

            if (this.BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = this.BonusGame.BonusResponse.FreeSpinReBuyInfo;
            }

            // Bonus win lines are added after any existing ones; a missing list is created first.
            if (this.BonusGame.BonusResponse.result?.WinLines != null)
            {
                if(StateMachine.CurrentResponse.WinLines == null) StateMachine.CurrentResponse.WinLines = new List<ReelEngine.NetAPI.Line>();
                StateMachine.CurrentResponse.WinLines.AddRange(this.BonusGame.BonusResponse.result.WinLines);
            }
        }
    }
}
