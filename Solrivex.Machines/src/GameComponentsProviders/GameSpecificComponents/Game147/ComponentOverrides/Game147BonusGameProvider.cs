/*
 * Merges the result of a pick-style bonus round into the current spin response, and drives the
 * bonus scene before the round starts. When a bonus starts, OnBonusStarted hooks OnBonusFinished,
 * and PrepareBonusGame sends popup and button-position events to the bonus scene nodes. When a
 * round finishes, its win and its selected and not-selected buttons are added to the state
 * machine's current response, and the win is recorded in the shared feature-win holder.
 * ProcessBonusResults copies free-spin, bet, special-group, big-win, re-buy and win-line data from
 * the bonus response. OnStateEntered sets BonusInfo.BonusType before the base class handles the
 * bonus state.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144;
using MetroLog;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    public class Game147BonusGameProvider : NewBonusGameProvider
    {
        /// <summary>
        /// Turns a flat symbol position into a reel index and a line index when placing bonus
        /// buttons. The cast yields null if the game engine is of another type.
        /// </summary>
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        /// <summary>
        /// Shared holder that receives each merged bonus round's win, so total-win displays can
        /// separate that win from the spin total.
        /// </summary>
        private readonly IGame144FeatureWinHolder _featureWinHolder;
        
        /// <summary>
        /// Set after the first pick-bonus popup event, so later rounds send "pic" instead of "show"
        /// to the popup node. This class never resets it.
        /// </summary>
        private bool _isPopupShownAlready = false;

        public Game147BonusGameProvider(ServiceContainer container,
            bool hideSlot = true,
            bool hideHud = true,
            List<string> gameTypes = null,
            List<string> externalScenesIds = null,
            Dictionary<string, string> gameTypeToBonusId = null,
            bool hasFreeSpins = false,
            bool needSharing = true,
            params string[] fsTypes)
            : base(container, hideSlot, hideHud, gameTypes, externalScenesIds, gameTypeToBonusId, hasFreeSpins, needSharing, false, fsTypes)
        {
            _reelsEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine;
            _featureWinHolder = container.GetService<IGame144FeatureWinHolder>();
        }

        protected override void OnBonusStarted()
        {
            // Hooked on every start and removed again in OnBonusFinished, so each started bonus
            // leaves no handler behind once it finishes. It is attached before PrepareBonusGame
            // and the base start run.
            BonusGame.BonusFinished += OnBonusFinished;
            PrepareBonusGame();
            
            base.OnBonusStarted();
        }
        
        public override MinigameEngine.Resources.IResourceManager CreateResourceManager(string bonusId = "")
        {
            // Ignores the bonusId argument and always requests the resource manager with an empty
            // id.
            return base.CreateResourceManager(string.Empty);
        }

        public override IMiniGameService CreateMiniGameService()
        {
            return new Game147BonusService(Container, Container.GetService<ISlotsApiService>());
        }

        private void OnBonusFinished(BonusFinishedArgs obj)
        {
            BonusGame.BonusFinished -= OnBonusFinished;

            // Only "BonusGame" rounds whose number is not 1 are merged. A missing current round
            // passes this test, because the null comparison is false, and the null check below
            // catches it.
            if (obj.Response.type != "BonusGame" || obj.Response.currentRound?.roundNumber == 1)
                return;
            
            var round = obj.Response?.currentRound;
            if (round != null)
            {
                // Adds the round's win to the spin total, so a spin total of 20 and a bonus win of
                // 15 become 35.
                _stateMachine.CurrentResponse.TotalWin += obj.TotalWin;

                if (_stateMachine.CurrentResponse.SpecialSymbolGroups == null)
                    _stateMachine.CurrentResponse.SpecialSymbolGroups = new List<ReelEngine.NetAPI.SpecialSymbolGroup>();
                
                // Each selected button becomes a "BonusSelectedButtons" group holding its index,
                // view and total value. The animation controller looks for this type on bonus exit
                // to decide whether to disable the fade.
                foreach (var selectedButton in round.selectedButtons)
                    _stateMachine.CurrentResponse.SpecialSymbolGroups.Add(new ReelEngine.NetAPI.SpecialSymbolGroup
                    {
                        Type = "BonusSelectedButtons",
                        SymbolId = selectedButton.index,
                        SubType = selectedButton.view,
                        TotalJackPotWin = selectedButton.totalValue
                    });
                
                foreach (var notSelectedButton in round.notSelectedButtons)
                    _stateMachine.CurrentResponse.SpecialSymbolGroups.Add(new ReelEngine.NetAPI.SpecialSymbolGroup
                    {
                        Type = "BonusNotSelectedButtons",
                        SymbolId = notSelectedButton.index,
                        SubType = notSelectedButton.view,
                        TotalJackPotWin = notSelectedButton.totalValue
                    });
                
                // Records the same win in the holder, so a total-win listener can subtract it from
                // the spin total.
                _featureWinHolder.AddFeatureWinForCurrentSpin(obj.TotalWin);
            }
        }
        
        /// <summary>
        /// Copies the bonus results into the current spin response in a fixed order, and later
        /// steps can overwrite earlier ones. For example, FreeSpinsInfo set for a free-spin button
        /// is replaced if the bonus response carries its own.
        /// </summary>
        protected override void ProcessBonusResults()
        {
            var buttons = BonusGame.BonusResponse.currentRound.selectedButtons;
            if (buttons != null)
            {
                // Finds the first selected button whose type is one of the configured free-spin
                // types. With no free-spin types configured, no button matches.
                var fsResult = buttons.FirstOrDefault(button => _fsTypes != null && _fsTypes.Contains(button.type));
                if (fsResult != null)
                {
                    // A free-spin award starts a new session from the base game, or marks the
                    // spins as "added" when a session already exists.
                    if (StateMachine.CurrentResponse.FreeSpinsInfo == null)
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo = new ReelEngine.NetAPI.FreeSpinsInfo()
                        {
                            Event = "started",
                            InitialFrom = "BASE_GAME"
                        };
                    }
                    else
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo.Event = "added";
                    }

                    var conf = BonusGame.BonusResponse.ConfiguredBets;
                    // Bets are copied only when they hold a "DividedProgressiveCollector" entry
                    // that itself contains "configuredBets".
                    if (conf != null && conf.ContainsKey("DividedProgressiveCollector") && conf["DividedProgressiveCollector"].ContainsKey("configuredBets"))
                    {
                        StateMachine.CurrentResponse.ConfiguredBets = conf;
                    }
                }
            }

            if (BonusGame.BonusResponse?.result?.SpecGroups != null)
            {
                if(StateMachine.CurrentResponse.SpecialSymbolGroups == null)
                    StateMachine.CurrentResponse.SpecialSymbolGroups = new List<ReelEngine.NetAPI.SpecialSymbolGroup>();
                
                foreach (var spec in BonusGame.BonusResponse.result.SpecGroups)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups.Add(spec);
                }
            }
            
            if (!string.IsNullOrEmpty(BonusGame.BonusResponse?.result?.WinName))
            {
                StateMachine.CurrentResponse.BigWinName = BonusGame.BonusResponse?.result?.WinName;
            }

            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
                if (BonusGame.BonusResponse.type != "BonusGame")
                {
                    // For bonus types other than "BonusGame", the spin total is replaced by the
                    // free-spin total, or by 0 when that total is null.
                    StateMachine.CurrentResponse.TotalWin = StateMachine.CurrentResponse.FreeSpinsInfo.TotalWin ?? 0;
                }
            }

            if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;
            }
            if (BonusGame.BonusResponse.result?.WinLines != null)
            {
                if (StateMachine.CurrentResponse.WinLines == null)
                    StateMachine.CurrentResponse.WinLines = new List<ReelEngine.NetAPI.Line>();
                
                StateMachine.CurrentResponse.WinLines.AddRange(BonusGame.BonusResponse.result.WinLines);
            }
        }
        
        /// <summary>
        /// Returns at once, without calling the base, for non-bonus responses. A "BonusGame" gets
        /// BonusType "1". A "MapBonusGame" with special groups gets the sub type of its first
        /// "BonusWheelType" group, if one exists.
        /// </summary>
        protected override void OnStateEntered(ReelEngine.NetAPI.ISpinResponse currentResponse, ReelEngine.NetAPI.ISpinResponse previousResponse)
        {
            if (!currentResponse.IsBonus) return;

            if (currentResponse.BonusInfo.type == "BonusGame")
            {
                currentResponse.BonusInfo.BonusType = "1";
            } else if (currentResponse.BonusInfo.type == "MapBonusGame" && currentResponse.BonusInfo.result?.SpecGroups != null)
            {
                var wheelSpec = currentResponse.BonusInfo.result?.SpecGroups.FirstOrDefault(arg => arg.Type == "BonusWheelType");
                if (wheelSpec != null)
                {
                    currentResponse.BonusInfo.BonusType = wheelSpec.SubType;
                }
            }
            
            base.OnStateEntered(currentResponse, previousResponse);
        }

        /// <summary>
        /// Acts only on round 0 of a "BonusGame" whose spin carries a "MysteryBonusSymbols" group.
        /// It shows the popup and then places a button for each marked symbol. Null positions are
        /// treated as position 0.
        /// </summary>
        private void PrepareBonusGame()
        {
            if (BonusResponse.type == "BonusGame" && BonusResponse.currentRound.roundNumber == 0)
            {
                var pickBonusSpec = _stateMachine.CurrentResponse.SpecialSymbolGroups
                    .FirstOrDefault(arg => arg.Type == "MysteryBonusSymbols");
                
                if (pickBonusSpec == null)
                    return;

                var popupMsg = BonusNode.FindById("pick_bonus");
                if (!_isPopupShownAlready)
                {
                    popupMsg.StateMachine.SendEvent(new ParamEvent<string>("show"));
                }
                else
                {
                    popupMsg.StateMachine.SendEvent(new ParamEvent<string>("pic"));
                }
                _isPopupShownAlready = true;
                
                foreach (var winPos in pickBonusSpec.Positions)
                {
                    var line = _reelsEngine.GetLineByPosition(winPos ?? 0);
                    var reel = _reelsEngine.GetReelByPosition(winPos ?? 0);
                    if (reel != 1 && reel != 3)
                    {
                        continue;
                    }
                    
                    var newReel = reel == 1 ? 0 : 1;
                    var stateNode = BonusNode.FindById($"bonus_buttons_{newReel}");
                    stateNode.StateMachine.SendEvent(new ParamEvent<string>($"pos_{line}"));
                }
            }
        }
    }
}
