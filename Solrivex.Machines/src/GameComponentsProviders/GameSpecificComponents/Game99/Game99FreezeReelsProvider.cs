/*
 * When a free-spin round named freeSpinsMermaidMap starts or is recovered, freezes the reel at
 * FreezeReelIndex and redraws each of its stopped icons with the icon id given to the constructor,
 * removing any value description. Initialize hooks this into the game state machine. The freeze
 * step is prepended to the enter actions of the begin-free-spins popup and free-spins recovery
 * states. The set of frozen reels is cleared when the end-free-spins popup is entered. The freeze
 * is wrapped in a LazyAction, so FreezeReelAction runs and reads the current response when the
 * sequence executes, not when the hooks are attached.
 */
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse.Actions;
using System.Linq;
using Pulse.Entities;
using ReelEngine.Actions.Infra;
using System;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99 {
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game99FreezeReelsProvider : GameComponentProvider{
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelEngine;
        private readonly int _drawIconId;
        /// <summary>
        /// This is looked up once in the constructor and used only for the HasComponent check.
        /// </summary>
        private readonly Pulse.Entities.Index _iconValueDescriptionIndex;

        /// <summary>
        /// drawIconId is the drawable index written onto each icon of the frozen reel.
        /// </summary>
        public Game99FreezeReelsProvider(ServiceContainer container, int drawIconId) : base(container) {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _drawIconId = drawIconId;
            _iconValueDescriptionIndex = _reelEngine.EntityEngine.GetComponentIndex(nameof(IconValueDescription));

        }

        public override void Initialize() {
            base.Initialize();
            AttachActionsToGameStateMachine();
        }

        /// <summary>
        /// The existing enter actions are chained after the freeze rather than replaced, with an
        /// EmptyIntervalAction used when none exists. Each call prepends another freeze step and
        /// adds another clear handler.
        /// </summary>
        protected virtual void AttachActionsToGameStateMachine() {
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.FrozenReels.Clear();

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(FreezeReelAction),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction()
            );

            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(FreezeReelAction),
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction()
            );
        }

        /// <summary>
        /// The freezing happens as a side effect, and an empty action is returned in every case, so
        /// the sequence moves on to the state's own enter action.
        /// </summary>
        private AbstractAction FreezeReelAction() {
            if(_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
                return new EmptyIntervalAction();

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == Game99Constants.FreeSpinMermaidMapName) {
                // iconId is passed as the row argument, so with a LineCount of 3 the rows 0, 1 and
                // 2 of the frozen reel are visited.
                for(int iconId = 0; iconId < _reelEngine.ReelConfig.LineCount; iconId++) {
                    _reelEngine.FrozenReels.Add(Game99Constants.FreezeReelIndex);

                    // Only the first stopped entity at each position is changed, and rows with no
                    // entity are skipped.
                    Entity iconEntity = _reelEngine.GetStopedEntities(Game99Constants.FreezeReelIndex, iconId, true).FirstOrDefault();

                    if(iconEntity != null) {
                        if(iconEntity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex)) {
                            iconEntity.RemoveComponent(nameof(IconValueDescription));
                        }

                        // The DrawableIndex component index is looked up for each icon, and the
                        // icon's drawable is set to drawIconId.
                        iconEntity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), _drawIconId);
                    }
                }    
            }

            return new EmptyIntervalAction();
        }
    }
}
