/*
 * Converts reel symbol ids between two ranges that differ by 9, 5–7 and 14–16. The constructor
 * hooks PreProccessResponse to every WaitRequest exit, so in free spins other than the starting
 * one the response's view reels have 5–7 raised to 14–16. ChangeIconsToFsType applies the same
 * raise to stopped reel entities. ChangeIconsToBaseType repaints the reels, re-applies frozen
 * wilds and lowers 14–16 back to 5–7. All work goes through the ReelsEngine and state machine
 * resolved once from the container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Common.Services;
using reelengine.pcl.src.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Common.Flows;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Analytics;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common.Footer.Listeners;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game106
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game106ResponsePreProccesser
    {
        private readonly ServiceContainer _container;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        protected readonly ReelsEngine _reelEngine;
        

        public Game106ResponsePreProccesser(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            // Runs PreProccessResponse each time the state machine leaves WaitRequest.
            _gameStateMachine.WaitRequest.Exited += PreProccessResponse;
        }

        /// <summary>
        /// Works in three passes, in order: repaint every cell, paint the frozen-wild reels, then
        /// lower 14–16 to 5–7. The last pass comes after the repaint because restored positions may
        /// themselves hold 14–16.
        /// </summary>
        public void ChangeIconsToBaseType()
        {
            // Each filter is null when the response has no special groups and empty when no group
            // of that type exists; both cases are handled below.
            var frozenWildSpecGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "SavedFrozenWild").ToList() : null;
            var freeSpinsFixedSpecGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "RestoredReels").ToList() : null;

            // Only the first RestoredReels group is used. Each entry of its Positions sets one
            // cell's DrawableIndex, and a null entry is written as 0.
            if (freeSpinsFixedSpecGroups != null && freeSpinsFixedSpecGroups.Count > 0 && freeSpinsFixedSpecGroups.First() != null)
            {
                for (int i = 0; i < freeSpinsFixedSpecGroups.First().Positions.Count; i++)
                {
                    // Entry i goes to (i % ReelCount, i / ReelCount): with ReelCount 5, i = 7
                    // lands at row 2, column 1.
                    var row = i % (int)_reelEngine.ReelConfig.ReelCount;
                    var column = i / (int)_reelEngine.ReelConfig.ReelCount;

                    var iconEntity = _reelEngine.GetReelStopedEntities(row, column, true).FirstOrDefault();
                    iconEntity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), freeSpinsFixedSpecGroups.First().Positions[i].GetValueOrDefault());
                }
            }
            else
            {
                // Without a restored group, every cell of ReelCount × LineCount takes the icon
                // generator's initial value, using the same index mapping.
                for (int i = 0; i < _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount; i++)
                {
                    int row = i % (int)_reelEngine.ReelConfig.ReelCount;
                    int column = i / (int)_reelEngine.ReelConfig.ReelCount;

                    var iconsGenerator = _container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
                    var value = iconsGenerator.GetInitial(row, (uint)column);

                    var iconEntity = _reelEngine.GetReelStopedEntities(row, column, true).FirstOrDefault();
                    iconEntity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), value);
                }
            }

            // For each SavedFrozenWild group, the first position modulo 6 is added to FrozenReels
            // and used as the first coordinate for every line. Position 13 gives 13 % 6 = 1, and
            // each entity found there gets DrawableIndex 2 with any IconValueDescription removed.
            foreach (SpecialSymbolGroup specGroup in frozenWildSpecGroups ?? new List<SpecialSymbolGroup>())
            {
                _reelEngine.FrozenReels.Add((specGroup.Positions.FirstOrDefault().GetValueOrDefault() % 6));

                for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                {
                    var iconEntity = _reelEngine.GetStopedEntities(specGroup.Positions.FirstOrDefault().GetValueOrDefault() % 6, i, true).FirstOrDefault();

                    if (iconEntity != null)
                    {
                        if (iconEntity.HasComponent<IconValueDescription>(_reelEngine.EntityEngine.GetComponentIndex("IconValueDescription")))
                        {
                            iconEntity.RemoveComponent("IconValueDescription");
                        }

                        iconEntity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 2);

                    }
                }
            }
            // Lowers 14, 15 and 16 by 9, so 15 becomes 6, undoing ChangeIconsToFsType and the
            // response rewrite.
            for (int row = 0; row < _reelEngine.ReelConfig.ReelCount; row++)
            {
                for (var col = 0; col < _reelEngine.ReelConfig.LineCount; col++)
                {
                    var iconEntity = _reelEngine.GetReelStopedEntities(row, col, true).FirstOrDefault();
                    int greenBonusId = iconEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
               
                    if ( greenBonusId == 14 || greenBonusId == 15 || greenBonusId == 16)
                    {
                        iconEntity.RemoveComponent("DrawableIndex");
                        iconEntity.AddComponent<int>("DrawableIndex", greenBonusId - 9);
                    }
                
                }
            }
        }

        /// <summary>
        /// Raises every stopped cell holding 5, 6 or 7 by 9. Ids already at 14–16 are untouched, so
        /// calling it twice does not shift them further.
        /// </summary>
        public void ChangeIconsToFsType()
        {
            for (int row = 0; row < _reelEngine.ReelConfig.ReelCount; row++)
            {
                for (int col = 0; col <_reelEngine.ReelConfig.LineCount; col++)
                {
                    var iconEntity = _reelEngine.GetReelStopedEntities(row, col, true).FirstOrDefault();
                    int redBonusId = iconEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                    if (redBonusId == 5 || redBonusId == 6 || redBonusId == 7)
                    {
                        iconEntity.RemoveComponent("DrawableIndex");
                        iconEntity.AddComponent<int>("DrawableIndex", redBonusId + 9);
                    }
         
                }
            }
        }

        /// <summary>
        /// Edits CurrentResponse.ViewReels in place. Regular spins and the response whose
        /// free-spins event is "started" are left as received, and a null response or null view
        /// reels are skipped.
        /// </summary>
        private void PreProccessResponse()
        {
            if (_gameStateMachine != null && _gameStateMachine.CurrentResponse != null)
            {
                var currentResponse = _gameStateMachine.CurrentResponse;
                if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event != "started")
                {
                    var viewReels = _gameStateMachine.CurrentResponse.ViewReels;

                    if (viewReels != null)
                    {
                        for (int r = 0; r < viewReels.Count; r++)
                        {
                            for (int c = 0; c < viewReels[r].Count; c++)
                            {
                                if (viewReels[r][c] == 5 || viewReels[r][c] == 6 || viewReels[r][c] == 7)
                                {
                                    _gameStateMachine.CurrentResponse.ViewReels[r][c] = viewReels[r][c] + 9;
                                }

                            }

                        }
                    }
                }
            }
        }
    }
}
