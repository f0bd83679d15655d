/*
 * Keeps the reel engine's FrozenReels set in step with the game state machine and repaints frozen
 * cells. On each Stop the set is cleared and rebuilt from "FrozenWild" groups, and reel 5 is added
 * during free spins. When the free-spins end popup appears, the set is cleared. On Init and
 * FreeSpinsRecovery the frozen reels are restored before the existing enter actions run, and their
 * stopped entities are redrawn with the icon id passed in. A reel-stop handler also replays a
 * "wildLight_" node animation when the stopped reel shows only symbol 2.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using System.Linq;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game106
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game106FreezeReelsProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ReelsEngine _reelEngine;
        protected readonly int _drawIconId;
        protected readonly Index _iconValueDescriptionIndex;
        protected Node _root;

        public Game106FreezeReelsProvider(ServiceContainer container, int drawIconId)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _drawIconId = drawIconId;
            // Looked up once for the HasComponent checks, while the DrawableIndex index is fetched
            // on each Set.
            _iconValueDescriptionIndex = _reelEngine.EntityEngine.GetComponentIndex("IconValueDescription");
            _root = container.GetService<ISlotGame>().GameNode;
            AttachActionsToGameStateMachine();
        }

        protected virtual void AttachActionsToGameStateMachine()
        {
            // Clearing the set here means frozen reels do not carry past the end of free spins.
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.FrozenReels.Clear();
            _gameStateMachine.Stop.Entered += () => FreezeReelOnRegularSpins();
            // Restoring free spins runs FreezeReelOnStartFreespins first and then the prior enter
            // action, or an empty one.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = 
            new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(() => FreezeReelOnStartFreespins(), doActionOnEnd:true)),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0)
                );

            _gameStateMachine.Init.EnterAction =
            new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(() => OnInitRecoveryFrozenReels(), doActionOnEnd: true)),
                _gameStateMachine.Init.EnterAction ?? new EmptyIntervalAction(0)
                );
            _reelEngine.ReelStoped += OnReelStopped;
        }

        private void OnReelStopped(int reel)
        {
            var specGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "FrozenWild").ToList() : null;
            // The light fires only when every symbol in that reel's view is 2. The "default" event
            // is sent before "show" so the animation restarts even if it is already showing.
            bool isReelFrozen = _gameStateMachine.CurrentResponse.ViewReels[reel].All(t => t == 2);
            if (isReelFrozen)
            {
                _root.FindById("wildLight_" + reel).StateMachine.SendEvent(new ParamEvent<string>("default"));
                _root.FindById("wildLight_" + reel).StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        protected virtual void FreezeReelOnRegularSpins()
        {
            var specGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "FrozenWild").ToList() : null;
            // The set is rebuilt on every Stop, so a reel stays frozen only while the current
            // response still reports it.
            _reelEngine.FrozenReels.Clear();
            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                _reelEngine.FrozenReels.Add(5);
            }
            if (specGroup == null || specGroup.Count == 0)
                return;

            foreach (var group in specGroup)
            {
                // The reel comes from the group's first position modulo 6. For example, position
                // 14 gives reel 2, and a null first position gives reel 0.
                var reel = group.Positions.FirstOrDefault().GetValueOrDefault() % 6;
                _reelEngine.FrozenReels.Add(reel);
            }
        }

        protected virtual void OnInitRecoveryFrozenReels()
        {
            var specGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "FrozenWild").ToList() : null;
            if (specGroup == null || specGroup.Count == 0)
                return;

            foreach (var group in specGroup)
            {
                _reelEngine.FrozenReels.Add(group.Positions.FirstOrDefault().GetValueOrDefault() % 6);
                // Every line of the frozen reel is repainted. Cells with no stopped entity are
                // skipped.
                for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    Entity entity = _reelEngine.GetStopedEntities(group.Positions.FirstOrDefault().GetValueOrDefault() % 6, line, true).FirstOrDefault();
                    if (entity != null)
                    {
                        if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                        {
                            // The value component is removed before the drawable is switched to
                            // _drawIconId.
                            entity.RemoveComponent("IconValueDescription");
                        }
                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), _drawIconId);
                    }
                }
            }
        }

        /// <summary>
        /// Called on filling to start freespins
        /// </summary>
        public virtual void FreezeReelOnStartFreespins()
        {
            // Responses without FreeSpinsInfo leave FrozenReels and the icons untouched.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
                return;

            _reelEngine.FrozenReels.Add(5);

            for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
            {
                Entity entity = _reelEngine.GetStopedEntities(5, line, true).FirstOrDefault();
                if (entity != null)
                {
                    if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                    {
                        entity.RemoveComponent("IconValueDescription");
                    }
                    entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), _drawIconId);
                }
            }
        }
    }
}
