/*
 * Extends the scatter bonus flow so that, once the bonus game ends, its result is merged into the
 * current spin response before the state machine resumes. Depending on the player's selection, it
 * writes new free-spin info and copies the bonus special symbol groups into the response. For a
 * respin selection it also switches on-screen icons to alternate drawables. It then appends a
 * "TriggeredFromScatter" marker and clears the scatter and win data.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game107ScatterGameProvider : ScatterGameProvider
    {
        protected ReelsEngine _reelEngine;
        protected SlotSession _slotSession;
		
        public Game107ScatterGameProvider(ServiceContainer container,
                                      List<string> gameTypes = null,
                                      List<string> externalScenesIds = null,
                                      List<string> freeSpinTypes = null,
                                      string scatterContentManagerId = "slot",
                                      bool hideSlot = true,
                                      bool hideHud = true,
                                      Dictionary<string, string> gameTypeToBonusId = null) : base(container, gameTypes, externalScenesIds,
                                                                                                  freeSpinTypes, scatterContentManagerId, hideSlot,
                                                                                                  hideHud, gameTypeToBonusId)
        {
            // The cast assumes the engine provider returns a `ReelsEngine`, and throws otherwise.
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _slotSession = container.GetService<SlotSession>();
        }

        /// <summary>
        /// Replaces the response's free-spin info with a single new group built from the bonus
        /// selection. The selected value is used both as the group count and as the number of free
        /// spins added.
        /// </summary>
        protected override void AddFreeSpinInfo()
        {
            var bonusArgs = BonusGame.FinishedArgs;

            // The previous info is captured before being overwritten, so that its used count and
            // total carry over into the new info.
            FreeSpinsInfo preRoundResult = null;

            if (StateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                preRoundResult = StateMachine.CurrentResponse.FreeSpinsInfo;
            }

            string spinType = bonusArgs.LastSelectedType == "RS" ? "freeRespin" : "free";

            StateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo
            {
                CurrentFreeSpinsGroup = new FreeSpinsGroup()
                {
                    Name = BonusGame.BonusResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name,
                    Count = bonusArgs.LastSelectedValue,
                    Bet = BonusGame.BonusResponse.result?.bet,
                    BetCalculation = BonusGame.BonusResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup?.BetCalculation
                },
                FreeSpinsAdded = bonusArgs.LastSelectedValue,
                FreeSpinGroups = new List<FreeSpinsGroup>(),
                Event = "started",
                InitialFrom = "BASE_GAME",
                Name = BonusGame.BonusResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name
            };

            if (preRoundResult != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = preRoundResult.CurrentFreeSpinsGroup.UsedCount;
                StateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = preRoundResult.TotalFreeSpins;
            }

            StateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Add(StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup);

            // The free-spins mode changes only when that service exists and the bonus reported a
            // selected view.
            var freeSpinModeProvider = Container.GetService<IFreeSpinsModeProvider>();

            if (freeSpinModeProvider != null && !string.IsNullOrEmpty(bonusArgs.LastSelectedView))
            {
                freeSpinModeProvider.SetMode(bonusArgs.LastSelectedView);
            }
        }

        /// <summary>
        /// With no free-spin type filter configured, free-spin info is always added. With a filter,
        /// it is added only when some selected button's type appears in `_freeSpinTypes`.
        /// </summary>
        protected override async Task OnBonusFinishing()
        {
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;

            if (_freeSpinTypes == null)
            {
                AddFreeSpinInfo();
            }

            else if (selectedButtons != null)
            {
                if (selectedButtons != null)
                {
                    var fsButton = selectedButtons.FirstOrDefault(button => _freeSpinTypes.Contains(button.type));

                    if (fsButton != null)
                    {
                        AddFreeSpinInfo();
                    }
                }
            }

            // The list is created if it is missing, because the steps below add to it
            // unconditionally.
            if (StateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
            }

            if (BonusGame.BonusResponse.result?.SpecGroups != null)
            {
                foreach (var group in BonusGame.BonusResponse.result.SpecGroups)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups.Add(group);
                }
            }

            // Respin handling runs after the bonus groups are merged and before the marker is
            // appended.
            AddRespinInfo();

            // The subtype is taken from the first selected button and is null when no buttons were
            // selected.
            StateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
            {
                Type = "TriggeredFromScatter",
                SubType = selectedButtons?.FirstOrDefault()?.type
            });

            // Clearing scatter info and win positions before resuming stops the resumed flow from
            // handling the scatter win again.
            StateMachine.CurrentResponse.ScatterInfo = null;
            StateMachine.CurrentResponse.WinPositions = null;

            StateMachine.Resume();
        }

        /// <summary>
        /// Acts only when the selection type is "RS". It can switch the session bet to average
        /// calculation, then remaps the drawable of every stopped icon.
        /// </summary>
        protected virtual void AddRespinInfo()
        {
            var bonusArgs = BonusGame.FinishedArgs;

            if (bonusArgs.LastSelectedType == "RS")
            {
                if (BonusGame.BonusResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup?.BetCalculation == "AVERAGE")
                {
                    _slotSession.CurrentBet.CalculationType = BetCalculationType.AVERAGE;
                }
                for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                {
                    for (int line = 0; line < _reelEngine.InternalConfig.LineCount; line++)
                    {
                        int mod_line = line - (int)_reelEngine.InternalConfig.AdditionalUpLines;

                        var entities = _reelEngine.GetReelStopedEntities(reel, mod_line, true);

                        foreach (var item in entities)
                        {
                            var position = _reelEngine.IconAnimationHelper.GetPosition(reel, mod_line);

                            var specGroup = _stateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "HoldPositions");

                            
                            var drawableI = item.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                            // Each drawable index is first mapped to a base value and then raised
                            // by 20. For example, 1 becomes 4 and then 24, 51 becomes 5 and then
                            // 25, and 13 becomes 6 and then 26; an unlisted index such as 3
                            // becomes 23.
                            if (drawableI == 1)
                            {
                                drawableI = 4;
                            }

                            if (drawableI == 2 || drawableI == 50 || drawableI == 51 || drawableI == 52)
                            {
                                drawableI = 5;
                            }
                            if (drawableI == 13 || drawableI == 14)
                            {
                                // Icons 13 and 14 lose their value component, and the dirty flag
                                // makes the value display refresh.
                                item.RemoveComponent("IconValueDescription");
                                item.AddComponent<bool>("DirtyIconValue", true);
                                drawableI = 6;
                            }

                                item.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawableI + 20);
                        }
                    }
                }
            }
        }
    }
}
