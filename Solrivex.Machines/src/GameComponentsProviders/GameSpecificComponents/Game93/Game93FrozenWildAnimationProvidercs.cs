/*
 * Puts frozen wild drawables onto fixed reel positions when free spins begin, when they are
 * recovered, or when a bonus starts inside free spins. It clears the engine's frozen reels when
 * the end-of-free-spins popup opens. Initialize attaches these handlers by wrapping each state's
 * existing enter action in a sequence whose first step is WildAction. WildAction edits stopped
 * entities directly and returns an empty action, so the visible change happens when its lambda is
 * evaluated rather than over time.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game93
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game93FrozenWildAnimationProvidercs : GameComponentProvider
    {
        private readonly List<int> _drawableAnimationIndexes;
        protected readonly ReelsEngine _reelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game93FrozenWildAnimationProvidercs(ServiceContainer container, List<int> drawableAnimationIndexes) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _drawableAnimationIndexes = drawableAnimationIndexes;
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public override void Initialize()
        {
            base.Initialize();
            AttachActionsToGameStateMachine();
        }

        protected virtual void AttachActionsToGameStateMachine()
        {
            // Clearing here undoes the Add calls made in WildAction, so frozen entries from one
            // free-spins round do not carry into the next.
            _gameStateMachine.EndFreeSpinsPopup.Entered += () =>
            {
                _reelEngine.FrozenReels.Clear();
            };

            // WildAction sits inside a lambda, so it does not run while attaching. A null previous
            // enter action is replaced by an empty one, so the sequence always has two steps.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => WildAction()),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());
            
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(() => WildAction()),
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction());

            // Bonus can also be entered outside free spins, so the lambda checks IsFreeSpins and
            // returns an empty action in the base game.
            _gameStateMachine.Bonus.EnterAction = new SequenceAction(
                new LazyAction(() => _gameStateMachine.CurrentResponse.IsFreeSpins ? WildAction() : new EmptyIntervalAction()),
                _gameStateMachine.Bonus.EnterAction ?? new EmptyIntervalAction());

        }

        protected AbstractAction WildAction()
        {
            // Each entry is a flat index into the reel grid and is split into reel and row below.
            var reelLocationIndexes = new List<int>
            {
                1,
                5,
                9
            };
            foreach (var animationIndex in _drawableAnimationIndexes)
            {
                foreach (var reelLocationIndex in reelLocationIndexes)
                {
                    // Modulo gives the reel and division gives the row; with four reels, 1, 5 and
                    // 9 map to reel 1 at rows 0, 1 and 2.
                    var reel = (int) (reelLocationIndex % _reelEngine.ReelConfig.ReelCount);
                    var icon = (int) (reelLocationIndex / _reelEngine.ReelConfig.ReelCount);
                    var drawableIndex = animationIndex;
                    // One entry is added for each pair of animation index and position; for
                    // example, two animation indexes add six entries.
                    _reelEngine.FrozenReels.Add(1);
                    var entity = _reelEngine.GetStopedEntities(reel, icon).FirstOrDefault();
                    // The outer loop runs over the animation indexes, so each later index
                    // overwrites the same three cells and the last one in the list stays drawn.
                    entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawableIndex);
                }
            }

            // Reel 1 at rows -1 and 3 gets drawable 12; these two lookups allow for a missing
            // entity through the null-conditional call.
            var entity2 = _reelEngine.GetStopedEntities(1, -1).FirstOrDefault();
            entity2?.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 12);
            entity2 = _reelEngine.GetStopedEntities(1, 3).FirstOrDefault();
            entity2?.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 12);

            return new EmptyIntervalAction();
        }
    }
}
