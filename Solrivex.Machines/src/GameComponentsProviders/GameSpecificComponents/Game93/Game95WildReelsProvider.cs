/*
 * Freezes reels and reassigns drawable indices for frozen-wild symbols when free spins start or
 * are recovered, and empties the frozen set when the end-of-free-spins popup is entered. The
 * constructor takes the state machine and the reel engine from the container. Initialize then puts
 * the wild step in front of the existing enter actions of both free-spin states, so the wild step
 * runs first. WildAction does all its work at once and returns an empty action, so the sequence
 * moves straight on to the previous enter action.
 */
using Solrivex.Machines.Slots.GameComponentsProviders;
using JetBrains.Annotations;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game93
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game95WildReelsProvider : GameComponentProvider
    {
        /// <summary>
        /// Base value for the DrawableIndex component; the reel index is added to it for each
        /// entity that is changed.
        /// </summary>
        private readonly int _drawId;
        protected readonly ReelsEngine _reelEngine;      
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game95WildReelsProvider([NotNull] ServiceContainer container, int drawId) : base(container)
        {
            var gameStateMachineProvider = container.GetService<IGameStateMachineProvider>();
            _gameStateMachine = gameStateMachineProvider.GameStateMachine;
            _drawId = drawId;
            var reelEngineProvider = container.GetService<ISlotGameEngineProvider>();
            // The cast throws InvalidCastException if the provider's engine is not a ReelsEngine.
            _reelEngine = (ReelsEngine)reelEngineProvider.GameEngine;
           
        }

        public override void Initialize()
        {
            base.Initialize();
            AttachActionsToGameStateMachine();
        }

        protected virtual void AttachActionsToGameStateMachine()
        {
            // Clearing here stops reels frozen during free spins from staying frozen once the base
            // game resumes.
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => {   _reelEngine.FrozenReels.Clear(); };
            // WildAction sits inside a lambda, so it is called when the state is entered and reads
            // the response current at that time, not at setup; a missing earlier enter action
            // becomes an empty one.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(() => WildAction()),_gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(new LazyAction(() => WildAction()), _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction());       
        }

        protected Pulse.Actions.AbstractAction WildAction()
        {
            // Only the first group whose Type is "FrozenWild" is used; with no such group nothing
            // is frozen or changed.
            var frozenWild = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FrozenWild");
            if (frozenWild == null)
                return new EmptyIntervalAction();
            foreach (var position in frozenWild.Positions)
            {
                // For each position, every reel index from 0 to LineCount − 1 adds position.Value
                // to FrozenReels and sets DrawableIndex on the first stopped entity at
                // (position.Value, reel) to _drawId + reel; with _drawId 100 and LineCount 3 the
                // indices are 100, 101 and 102.
                for (var reel = 0; reel < _reelEngine.ReelConfig.LineCount; ++reel)
                {              
                    _reelEngine.FrozenReels.Add(position.Value);
                    var entity = _reelEngine.GetStopedEntities(position.Value, reel).FirstOrDefault();
                    entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), _drawId + reel);
                }
                        
            }
            return new EmptyIntervalAction();
        }
        
    }
}
