/*
 * Rewrites the current response's special symbol groups after a free-spins rebuy, so the reels
 * show the rebought starting values. It runs as a step added after the rebuy popup's own enter
 * action. It acts only when free spins have just started with rebuy info present. It retypes old
 * SymbolPrice groups and drops one untyped Pepper group. Then, for each position of every Pepper
 * "Initial" group, it writes the win text onto the stopped icon and appends a one-position
 * SymbolPrice group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152
{
    public class Game152RebuyFreeSpinsCleaner
    {
        private ServiceContainer _container;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected MultiSceneReelsEngineV2 _reelsEngine;
        private Random _rnd = new Random();

        public Game152RebuyFreeSpinsCleaner(ServiceContainer container)
        {
            _container = container;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The popup's existing enter action runs first, then the reset, then a 20-unit empty
            // interval. The lambda builds the reset step only when the sequence reaches it.
            _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction,
                new LazyAction(() => new FuncIntervalAction(ResetFsGroupsAfterRebuy, true)),
                new EmptyIntervalAction(20)
            );
        }

        protected virtual void ResetFsGroupsAfterRebuy()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.FreeSpinsInfo == null || response.FreeSpinReBuyInfo == null ||
                response.FreeSpinsInfo.FreeSpinGroups == null || response.FreeSpinsInfo.Event != "started") return;
            
            if (response.SpecialSymbolGroups == null) return;

            // Old SymbolPrice groups are retyped to EmptyGroup rather than removed, so they stop
            // matching SymbolPrice lookups while the list keeps its entries.
            if (response.SpecialSymbolGroups.Any(x => x.Type == "SymbolPrice"))
            {
                for (var i = 0; i < response.SpecialSymbolGroups.Count; i++)
                {
                    if (response.SpecialSymbolGroups[i].Type == "SymbolPrice") 
                        response.SpecialSymbolGroups[i].Type = "EmptyGroup";
                }
            }

            // Only the first Pepper group with a null SubType is removed; when none exists,
            // FirstOrDefault gives null and Remove leaves the list unchanged.
            response.SpecialSymbolGroups.Remove(response.SpecialSymbolGroups
                .Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Pepper" && s.SubType == null)
                .FirstOrDefault());
            
            // ToList takes a snapshot, because the loop below adds to SpecialSymbolGroups, and
            // enumerating a live query over a list that is being changed throws.
            var specialSymbolGroups = response.SpecialSymbolGroups
                .Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Pepper" &&
                             s.SubType == "Initial").ToList();

            foreach (var group in specialSymbolGroups)
            {
                for (var j = 0; j < group.Positions.Count; j++)
                {
                    // Positions[j] and PositionsWin[j] are read as a pair, so both lists must be
                    // at least as long as Positions.
                    var position = group.Positions[j].GetValueOrDefault();
                    var reel = _reelsEngine.GetReelByPosition(position);
                    var line = _reelsEngine.GetLineByPosition(position);
                    var entity = _reelsEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                    entity.AddComponent("DrawableIndex", 10);
                    Game141HelperComponent.SetTextOnEntity(
                        _reelsEngine.EntityEngine.GetComponentIndex("IconNode"),
                        entity,
                        group.PositionsWin[j].GetValueOrDefault(),
                        position,
                        null,
                        "icon_txt"
                    );

                    // Each position becomes its own SymbolPrice group; e.g. an Initial group with
                    // positions [3, 7] and wins [2, 4] adds {3: 2} and {7: 4}.
                    var groupToAdd = new SpecialSymbolGroup()
                    {
                        Type = "SymbolPrice",
                        Positions = new List<int?> {position},
                        SymbolId = 0,
                        PreviousSymbolId = 0,
                        CollectCount = 0,
                        TotalJackPotWin = group.PositionsWin[j].GetValueOrDefault()
                    };
                    response.SpecialSymbolGroups.Add(groupToAdd);
                }
            }
        }
    }
}
