/*
 * Freezes reel 4 when free spins begin or are recovered, unless the free spins group is
 * "freeRespin", and unfreezes it when the end free spins popup opens. Freezing marks reel 4 in the
 * engine's frozen reels. It also redraws every stopped symbol on that reel with the configured
 * draw icon and strips its IconValueDescription component. Initialize wires the hooks into the
 * game state machine. Each hook puts a lazily built freeze action ahead of whatever enter action
 * the state already had.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game114
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game114FreezeReelsProvider : GameComponentProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelEngine;
        /// <summary>
        /// Drawable id written into each stopped entity on reel 4 when the reel is frozen.
        /// </summary>
        private readonly int _drawIconId;
        /// <summary>
        /// Component index for IconValueDescription, resolved once here and reused for every
        /// HasComponent check.
        /// </summary>
        private readonly Index _iconValueDescriptionIndex;

        public Game114FreezeReelsProvider(ServiceContainer container, int drawIconId) : base(container)
        {
            _gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _drawIconId = drawIconId;
            _iconValueDescriptionIndex = _reelEngine.EntityEngine.GetComponentIndex("IconValueDescription");
        }

        public override void Initialize()
        {
            base.Initialize();
            // Hooks are attached only after base initialization has run.
            AttachActionsToGameStateMachine();
        }

        protected virtual void AttachActionsToGameStateMachine()
        {
            // Frozen reels are dropped as the end popup opens, so the freeze does not outlast the
            // free spins that set it.
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.FrozenReels.Clear();
            // LazyAction builds FreezeReelAction only when the state is entered, so it reads the
            // response current at that moment. The state's previous enter action, or an empty one
            // when there was none, runs after it.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(FreezeReelAction),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction()
            );
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(FreezeReelAction),
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction()
            );
        }

        private AbstractAction FreezeReelAction()
        {
            // Without free spins info there is nothing to freeze.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
                return new EmptyIntervalAction(0);
            // Every group other than "freeRespin" freezes reel 4; a "freeRespin" group leaves the
            // reels as they are.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                // Visits the visible rows of reel 4. For example, LineCount 3 visits rows 0, 1 and
                // 2 and takes the first stopped entity in each.
                for (var lineIndex = 0; lineIndex < _reelEngine.ReelConfig.LineCount; lineIndex++)
                {
                    _reelEngine.FrozenReels.Add(4);
                    var entity = _reelEngine.GetStopedEntities(4, lineIndex).FirstOrDefault();
                    if (entity != null)
                    {
                        // The value component is removed so the redrawn symbol carries no value
                        // with it.
                        if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                        {
                            entity.RemoveComponent("IconValueDescription");
                        }
                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), _drawIconId);
                    }
                }
            }
            // Zero-length action, so the state's following enter action starts at once.
            return new EmptyIntervalAction(0);
        }
    }
}
