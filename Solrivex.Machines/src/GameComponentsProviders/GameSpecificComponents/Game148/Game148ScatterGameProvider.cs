using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
 using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Once the scatter bonus ends, rebuilds the free-spin info from the bonus choice and, for a
    /// respin choice, marks the stopped symbols as held.
    /// </summary>
    class Game148ScatterGameProvider : ScatterGameProvider
    {
        protected ReelsEngine _reelEngine;
        protected SlotSession _slotSession;

        public Game148ScatterGameProvider(ServiceContainer container, List<string> gameTypes = null, List<string> externalScenesIds = null, 
            List<string> freeSpinTypes = null, string scatterContentManagerId = "slot", 
            bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null) 
            : base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _slotSession = container.GetService<SlotSession>();
        }

        /// <summary>
        /// This replaces the response's free-spin info with a single group taken from the bonus
        /// choice. The used count and total are carried over from the old info when there was any.
        /// </summary>
        protected override void AddFreeSpinInfo()
        {
            BonusFinishedArgs bonusInfo = BonusGame.FinishedArgs;
            ReelEngine.NetAPI.FreeSpinsInfo oldInfo = null;
            
            if (StateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                oldInfo = StateMachine.CurrentResponse.FreeSpinsInfo;
            }

            // fsGroupName is computed, but the group name comes from the bonus response.
            var fsGroupName = bonusInfo.LastSelectedType == "RS" ? "freeRespin" : "free";
            
            StateMachine.CurrentResponse.FreeSpinsInfo = new ReelEngine.NetAPI.FreeSpinsInfo
            {
                CurrentFreeSpinsGroup = new FreeSpinsGroup
                {
                    Name = BonusGame.BonusResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name,
                    Count = bonusInfo.LastSelectedValue,
                    Bet = BonusGame.BonusResponse.result?.bet,
                    BetCalculation = BonusGame.BonusResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup?.BetCalculation
                },
                FreeSpinsAdded = bonusInfo.LastSelectedValue,
                FreeSpinGroups = new List<FreeSpinsGroup>(),
                Event = "started",
                InitialFrom = "BASE_GAME",
                Name = BonusGame.BonusResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name
            };

            if (oldInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = oldInfo.CurrentFreeSpinsGroup.UsedCount;
                StateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = oldInfo.TotalFreeSpins;
            }

            StateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Add(StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup);
            
            var fsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            
            if (fsModeProvider != null && !string.IsNullOrEmpty(bonusInfo.LastSelectedView))
            {
                fsModeProvider.SetMode(bonusInfo.LastSelectedView);
            }
        }
        
        /// <summary>
        /// The order matters here. Server spec groups replace local ones first, then the respin
        /// marks and the scatter trigger marker are added. Scatter and win data are cleared before
        /// the machine resumes, so they are not shown again.
        /// </summary>
        protected override async Task OnBonusFinishing()
        {
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;

            if (_freeSpinTypes == null)
            {
                AddFreeSpinInfo();
            }
            else
            {
                // With free-spin types configured, the info is only rebuilt when some selected
                // button has one of those types.
                if (selectedButtons != null)
                {
                    var fsButton = selectedButtons.FirstOrDefault(button => _freeSpinTypes.Contains(button.type));
                    
                    if (fsButton != null)
                    {
                        AddFreeSpinInfo();
                    }
                }
            }
            
            // Ensures the list exists, since it is added to below even when the bonus sends no
            // spec groups.
            if (StateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
            }

            if (BonusGame.BonusResponse.result?.SpecGroups != null)
            {
                StateMachine.CurrentResponse.SpecialSymbolGroups.Clear();

                foreach (var group in BonusGame.BonusResponse.result.SpecGroups)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups.Add(group);
                }
            }

            AddRespinInfo();
             
            StateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
            {
                Type = "TriggeredFromScatter",
                SubType = selectedButtons?.FirstOrDefault()?.type
            });

            StateMachine.CurrentResponse.ScatterInfo = null;
            StateMachine.CurrentResponse.WinPositions = null;
            
            StateMachine.Resume();
        }
        
        /// <summary>
        /// Runs only when "RS" was chosen. Every stopped entity in the visible grid gets its
        /// DrawableIndex remapped and then raised by 20, which selects the held variant.
        /// </summary>
        protected virtual void AddRespinInfo()
        {
            BonusFinishedArgs bonusInfo = BonusGame.FinishedArgs;
            if (bonusInfo.LastSelectedType == "RS")
            {
                if (BonusGame.BonusResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup?.BetCalculation == "AVERAGE")
                {
                    _slotSession.CurrentBet.CalculationType = BetCalculationType.AVERAGE;
                }
                
                for (int i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
                {
                    for (int j = 0; j < _reelEngine.InternalConfig.LineCount; j++)
                    {
                        // Lines are offset by the hidden rows above the visible area. With
                        // AdditionalUpLines 1, j 0 maps to line -1.
                        int line = (int)(j - _reelEngine.InternalConfig.AdditionalUpLines);

                        List<Entity> entities = _reelEngine.GetReelStopedEntities(i, line);
                        foreach (var entity in entities)
                        {
                            var position = _reelEngine.IconAnimationHelper.GetPosition(i, line);
                            
                            SpecialSymbolGroup group =
                                _stateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                                    g.Type == "HoldPositions");
                            
                            
                            var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                            
                            if (drawableIndex == 1)
                            {
                                drawableIndex = 4;
                            }
                            
                            if (drawableIndex == 2 || drawableIndex == 50 || drawableIndex == 51 || drawableIndex == 52)
                            {
                                drawableIndex = 5;
                            }

                            // These symbols lose their value description and are flagged dirty so
                            // their value is redrawn after the remap.
                            if (drawableIndex == 13 || drawableIndex == 14)
                            {
                                entity.RemoveComponent("IconValueDescription");
                                entity.AddComponent<bool>("DirtyIconValue", true);
                                drawableIndex = 6;
                            }
                            
                            // The +20 is applied after the remaps above, so a drawableIndex of 1
                            // becomes 24.
                            entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawableIndex + 20);
                        }
                    }
                }
            }
        }
    }
}
