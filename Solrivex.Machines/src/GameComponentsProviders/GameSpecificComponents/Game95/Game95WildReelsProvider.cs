/*
 * Shows frozen wild reels during free spins. Reels from a "FrozenWild" group are marked as frozen
 * in the reels engine, and the drawable of each stopped symbol on them is switched. Initialize
 * hooks the state machine so that entering FreeSpins or FreeSpinsRecovery first runs WildAction.
 * Entering EndFreeSpinsPopup strips the FrozenWild groups from the response and clears the frozen
 * reel set.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game95
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game95WildReelsProvider : GameComponentProvider
    {
        private readonly int _drawId;
        protected readonly ReelsEngine _reelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game95WildReelsProvider(ServiceContainer container, int drawId) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _drawId = drawId;
            // The cast requires the game engine to be a ReelsEngine, whose FrozenReels, ReelConfig
            // and entity engine are used below.
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public override void Initialize()
        {
            base.Initialize();
            AttachActionsToGameStateMachine();
        }

        protected virtual void AttachActionsToGameStateMachine()
        {
            _gameStateMachine.EndFreeSpinsPopup.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                {
                    // Materialised into a list before removing, because removing from
                    // SpecialSymbolGroups while enumerating the Where query would invalidate that
                    // enumeration.
                    var freezededGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == @"FrozenWild")?.ToList();
                    if (freezededGroups.Any())
                    {
                        foreach (var group in freezededGroups)
                        {
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(group);
                        }
                    }
                }

                _reelEngine.FrozenReels.Clear();
            };
            // LazyAction defers WildAction until the state is entered, so it reads that moment's
            // response, and the wild setup runs before the existing enter action.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => WildAction()),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(() => WildAction()),
                _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction());
        }

        protected AbstractAction WildAction()
        {
            var wildGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == @"FrozenWild");
            if (wildGroup == null)
            {
                return new EmptyIntervalAction();
            }

            foreach (var position in wildGroup.Positions)
            {
                // Every row of the reel is repainted, and the reel index is added to FrozenReels
                // once per row.
                for (var i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                {
                    _reelEngine.FrozenReels.Add(position.Value);
                    var entity = _reelEngine.GetStopedEntities(position.Value, i).FirstOrDefault();
                    // The drawable index rises by row: with _drawId 40 and three lines, rows 0, 1
                    // and 2 get 40, 41 and 42.
                    entity.Set(_reelEngine.EntityEngine.GetComponentIndex(@"DrawableIndex"), _drawId + i);
                }
            }

            // All work happens while the action is being built, so an empty interval is returned
            // in both cases.
            return new EmptyIntervalAction();
        }
    }

}
