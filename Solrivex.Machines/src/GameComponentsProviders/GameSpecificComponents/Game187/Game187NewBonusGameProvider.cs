/*
 * Runs a bonus game when the spin response carries a bonus of a handled type, then copies the
 * bonus outcome back into the state machine's current response. OnStateEntered builds the scene
 * node, the BonusScene and the NewBonusGame, wires their events and starts the game. When the
 * scene reports finishing, OnBonusFinishing calls ProcessBonusResults to merge free spins info,
 * special symbol groups, total win and win lines, may share the bonus, and strips bonus win icons.
 * OnBonusFinished then resumes the state machine. _fsTypes links these steps: a selected button
 * whose type is listed counts as a free-spins award.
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
using MetroLog;
using MinigameEngine;
using MinigameEngine.Components;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    public class Game187NewBonusGameProvider : BonusGameProvider
    {
        /// <summary>
        /// Button types that count as a free-spins award; when null, no button matches, so no free
        /// spins info is built from buttons and sharing is not held back.
        /// </summary>
        protected string[] _fsTypes;
        protected bool _hasFreeSpins = false;
        /// <summary>
        /// When true, a finished bonus whose selected buttons include no free-spins type triggers
        /// IBonusSharer.ShareBonus.
        /// </summary>
        private bool _needSharing = true;
        /// <summary>
        /// Handed to NewBonusGame when the game is built.
        /// </summary>
        private bool _skipLastRound;

        /// <summary>
        /// The base always receives true as its last argument, whatever the caller passes; fsTypes
        /// takes any trailing strings as the free-spins button types.
        /// </summary>
        public Game187NewBonusGameProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true,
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
            // With no type filter every bonus starts; otherwise the type must be listed, and a
            // null type is matched as an empty string.
            if (BonusResponse != null && (_gameTypes == null || _gameTypes.Contains(BonusResponse.type ?? string.Empty)))
            {
                // A new token for each bonus, handed to both the scene and the game.
                _cancellationTokenSource = new CancellationTokenSource();

                var miniGameService = CreateMiniGameService();

                var bonusConfigGuid = GetBonusIdForType();

                var configurationContentManager = CreateConfigManager();

                // The config template is looked up by the bonus id mapped from the response type,
                // with a fallback if that lookup fails.
                var configuration = GetConfiguration(configurationContentManager,
                    GetConfigTemplateWithFallback(configurationContentManager, bonusConfigGuid));

                // The bonus is drawn at order 700 under the node with id "bonusMovingNode", which
                // must exist in the root scene.
                _bonusNode = new Node(_root.Game) { DrawOrder = 700 };
                _root.FindById("bonusMovingNode").AddChild(_bonusNode);

                var context = new BonusContext();
                context.StorageRepositoryProvider = Container.GetService<ClientDataRepositoryProvider>();

                // Stays null when no external scene ids were configured; otherwise each id is
                // looked up in the root scene and wrapped as a resource.
                var externalResources = ExternalScenesIds?.Select(id =>
                    new NodeWrapper(_root.FindById(id)) as IResourceEntity).ToList();
                
                BonusScene = new BonusScene(new NodeWrapper(_bonusNode), configuration, CreateResourceManager(bonusConfigGuid), context, externalResources, _cancellationTokenSource.Token, this);
                
                BonusGame = new NewBonusGame(BonusScene, configuration, miniGameService, context, _cancellationTokenSource.Token, 
                    UpdateBonusFinishPropertiesWithCurrent(), BonusResponse.type, _skipLastRound);
                
                // Handlers are attached before Start is called, so events raised once the game
                // starts reach them.
                BonusGame.ServerException += OnServerExceptionInternal;

                // Runs only after both BonusScene and BonusGame are assigned.
                OnBonusCreated();

                BonusScene.BonusFinishing += OnBonusFinishingInternal;
                BonusScene.BonusShown += OnBonusStartedInternal;
                BonusScene.BonusFinished += OnBonusFinishedInternal;
                BonusScene.BonusUpdated += OnBonusUpdatedInternal;

                BonusGame.Start(BonusResponse);
            }
        }
        
        protected override Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> UpdateBonusFinishPropertiesWithCurrent()
        {
            return UpdateFinishedPropertiesWithCurrentAction;
        }

        /// <summary>
        /// Adds current properties that finish lacks, so existing finish values win: finish {a:1}
        /// with current {a:2, b:3} becomes {a:1, b:3}.
        /// </summary>
        private void UpdateFinishedPropertiesWithCurrentAction(IBonusResponse bonusResponse, Dictionary<string, object> finishProperties, Dictionary<string, object> currentProperties)
        {
            foreach (var property in currentProperties)
            {
                if(!finishProperties.ContainsKey(property.Key))
                {
                    finishProperties.Add(property.Key, property.Value);
                }
            }
        }

        protected override Task OnBonusFinished()
        {
            // The state machine is resumed before the base finish logic runs.
            StateMachine.Resume();

            return base.OnBonusFinished();
        }

        protected override async Task OnBonusFinishing()
        {
            // Results are merged first, so the later steps see the updated current response.
            ProcessBonusResults();

            // A null button list skips the sharing check entirely.
            var buttons = BonusGame.BonusResponse.currentRound.selectedButtons;
            if(buttons != null)
            {
                var fsButton = buttons.FirstOrDefault(button => _fsTypes != null && _fsTypes.Contains(button.type));
                
                if (fsButton == null && _needSharing)
                {
                    // Sharing happens only when none of the selected buttons is a free-spins type.
                    Container.GetService<IBonusSharer>().ShareBonus();
                }
            }

            StateMachine.CurrentResponse.BonusInfo = null;

            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                // Win positions of type "bonus" and "bonusWild" are dropped from the response.
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, new [] { "bonus", "bonusWild" });
            }
        }

        protected virtual void ProcessBonusResults()
        {
            // The same free-spins button test as in OnBonusFinishing.
            var buttons = BonusGame.BonusResponse.currentRound.selectedButtons;
            if (buttons != null)
            {
                var fsButton = buttons.FirstOrDefault(button => _fsTypes != null && _fsTypes.Contains(button.type));

                if (fsButton != null)
                {
                    // The first award creates free spins info marked "started" from the base game;
                    // if info already exists, it is marked "added".
                    if (StateMachine.CurrentResponse.FreeSpinsInfo == null)
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo()
                        {
                            Event = "started",
                            InitialFrom = "BASE_GAME",
                        };
                    }
                    else
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo.Event = "added";
                    }
                    
                    var configuredBets = BonusGame.BonusResponse.ConfiguredBets;
                    // Bets are copied only when they hold a "DividedProgressiveCollector" entry
                    // that itself contains "configuredBets".
                    if (configuredBets != null && configuredBets.ContainsKey("DividedProgressiveCollector") && configuredBets["DividedProgressiveCollector"].ContainsKey("configuredBets"))
                    {
                        StateMachine.CurrentResponse.ConfiguredBets = configuredBets;
                    }
                }
            }

            if (BonusGame.BonusResponse?.result?.SpecGroups is { } specGroups)
            {
                // Special symbol groups are appended, creating the list when the response has
                // none.
                if (StateMachine.CurrentResponse.SpecialSymbolGroups == null) StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                foreach (var specialSymbolGroup in specGroups)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups.Add(specialSymbolGroup);
                }
            }

            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                // Free spins info from the bonus response replaces whatever was set above,
                // including info built from a button.
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;

                // A "started" event or a missing result takes the free spins total, with null
                // counted as 0; otherwise the result's totalWin is used. For example, a null
                // TotalWin with "started" gives TotalWin 0.
                if (BonusGame.BonusResponse.FreeSpinsInfo.Event == "started" || BonusGame.BonusResponse.result == null)
                {
                    StateMachine.CurrentResponse.TotalWin = StateMachine.CurrentResponse.FreeSpinsInfo.TotalWin ?? 0;
                }
                else
                {
                    StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.totalWin;
                }
            }

            if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;
            }

            if (BonusGame.BonusResponse.result?.WinLines is { } winLines)
            {
                // Win lines are appended to any already present, creating the list when it is
                // null.
                if (StateMachine.CurrentResponse.WinLines == null) StateMachine.CurrentResponse.WinLines = new List<Line>();
                StateMachine.CurrentResponse.WinLines.AddRange(winLines);
            }
        }

    }
}
