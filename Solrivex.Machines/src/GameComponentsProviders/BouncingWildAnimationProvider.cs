/*
 * Moves wild symbols that carry over between spins from their previous cell to their new one. It
 * reads the spin response's special symbol group whose type equals the marker. The constructor
 * registers entity systems and puts WildAction ahead of the Stopping and FreeSpinsRecovery enter
 * actions. WildAction creates or reuses a marker-tagged entity at each previous cell, can play a
 * direction-named animation with the icon's sound, and stores the cell offset as a
 * BouncingPosition component. Entities with the marker are removed when the end-of-free-spins
 * popup is entered.
 */
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class BouncingWildAnimationProvider : GameComponentProvider
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly ReelEngine.GameComponents.IIconModel _iconModel;
        /// <summary>
        /// One entity per index is made for each wild position; an empty array makes WildAction add
        /// nothing and return its untouched empty action.
        /// </summary>
        private readonly int[] _drawableAnimationIndexes;
        /// <summary>
        /// Matched against SpecialSymbolGroup.Type in the response, and used to tag created
        /// entities, filter the systems and remove entities on EndFreeSpinsPopup.
        /// </summary>
        private readonly string _marker;
        private readonly ReelEngine.GameComponents.IIconsSoundModel _iconSoundModel;

        public BouncingWildAnimationProvider(ServiceContainer container, string marker = "bouncingWild", params int[] drawableAnimationIndexes) : base(container)
        {
            var gameStateMachineProvider = container.GetService<IGameStateMachineProvider>();
            var gameStateMachine = gameStateMachineProvider.GameStateMachine;

            _drawableAnimationIndexes = drawableAnimationIndexes;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            // _marker must be set before CreateSystems, which reads it for the component-removal
            // filter.
            _marker = marker;
            CreateSystems(marker);

            gameStateMachine.EndFreeSpinsPopup.Entered += () =>
                _reelEngine.RemoveEntitiesByFilter(_marker);
            // The lambda reads CurrentResponse only when LazyAction invokes it, not at
            // construction; WildAction's result runs first in the sequence, before the previous
            // Stopping action.
            gameStateMachine.Stopping.EnterAction = new SequenceAction(new ReelEngine.Actions.Infra.LazyAction(() => WildAction(gameStateMachine.CurrentResponse)),
                                                    gameStateMachine.Stopping.EnterAction);
            // On free-spin recovery wilds are placed without animation or sound, and a missing
            // previous action becomes an empty one so the sequence still has a second step.
            gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new ReelEngine.Actions.Infra.LazyAction(() => WildAction(gameStateMachine.CurrentResponse, false)),
                                                             (gameStateMachine.FreeSpinsRecovery.EnterAction ?? new Pulse.Actions.Interval.EmptyIntervalAction()));
        }

        /// <summary>
        /// The three systems share the reel engine's entity engine with UpdateOrder 101, 501 and
        /// 20000; the cache system gets AddAsForeground for both of its mode arguments.
        /// </summary>
        private void CreateSystems(string marker)
        {
            new RemoveComponentsSystem(_reelEngine.EntityEngine, _marker, "AccelerationInterpolate", "BrakingCalculationInfo") { UpdateOrder = 101 }.Register();
            new BounceWildSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig) { UpdateOrder = 20000 }.Register();
            new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder,
                    new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) }, UpdateEntityCacheMode.AddAsForeground, UpdateEntityCacheMode.AddAsForeground)
            { UpdateOrder = 501 }.Register();
        }

        /// <summary>
        /// One EmptyIntervalAction serves as the timer for every animation started here; with no
        /// matching group it is returned unchanged.
        /// </summary>
        private AbstractAction WildAction(ISpinResponse response, bool animate = true)
        {
            var result = new EmptyIntervalAction();
            var group = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == _marker);
            if (group != null)
            {
                // The assignment is stored on the response's group. On a group's first appearance
                // each wild starts where it stands, so GetDirectionState yields "show".
                group.PreviousPositions = group.PreviousPositions ?? group.Positions;
                foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
                {
                    for (var i = 0; i < group.Positions.Count; i++)
                    {
                        var pos = group.Positions[i] ?? 0;
                        var line = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                        var reel = (int)(pos / _reelEngine.ReelConfig.ReelCount);
                        // A null or negative previous position falls back to 0. Continuing the
                        // example, previous position 2 gives prevLine 2 and prevReel 0.
                        var prevPos = group.PreviousPositions[i] >= 0 ? group.PreviousPositions[i] ?? 0 : 0;
                        var prevLine = (int)(prevPos % _reelEngine.ReelConfig.ReelCount);
                        var prevReel = (int)(prevPos / _reelEngine.ReelConfig.ReelCount);
                        // With those numbers the first coordinates match and the second grows from
                        // 0 to 1, so the state is "bot".
                        var stateName = GetDirectionState(line, reel, prevLine, prevReel);
                        // The entity is looked up at the previous cell; a new one is created there
                        // only if none is found.
                        var entity = _reelEngine.GetEntity(prevLine, prevReel, drawableAnimationIndex, _marker);
                        if (entity == null)
                        {
                            entity = _reelEngine.CreateEntity(prevLine, prevReel, drawableAnimationIndex, _marker);
                            // ReelsOffset is indexed by the first coordinate, which is also
                            // multiplied by SymbolSize.X, so prevLine is the horizontal index.
                            var offset = _reelEngine.InternalConfig.ReelsOffset[prevLine];
                            entity.AddComponent<Vector2D>("Position",
                                new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * prevLine + offset.X,
                                    _reelEngine.ReelConfig.SymbolSize.Y * prevReel + offset.Y));
                            entity.Register();
                        }
                        if (animate)
                        {
                            _reelEngine.StartAnimation(entity, stateName);
                            _iconSoundModel.GetIconSound(drawableAnimationIndex).Play();
                            // Each animated entity overwrites Duration, so the action lasts as
                            // long as the last entity's animation; every entity adds its own Done
                            // handler to stop its sound and animation.
                            result.Duration = _iconAnimationHelper.GetEntityAnimDuration(entity, stateName);
                            result.Done += () =>
                            {
                                _iconSoundModel.GetIconSound(drawableAnimationIndex).Stop();
                                _reelEngine.StopAnimation(entity, stateName);
                            };
                        }
                        // Stores the cell delta from previous to new position, (0, 1) in the
                        // example; it is added whether or not the move is animated.
                        entity.AddComponent<Vector2D>("BouncingPosition", new Vector2D(line - prevLine, reel - prevReel));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The caller passes line, reel, prevLine, prevReel in that order. The first pair is
        /// compared before the second, so a change in both reports only the first, and equal cells
        /// give "show".
        /// </summary>
        private string GetDirectionState(int reelIndex, int lineIndex, int prevReelIndex, int prevLineIndex)
        {
            var result = "show";
            if (reelIndex > prevReelIndex)
                result = "right";
            else if (prevReelIndex > reelIndex)
                result = "left";
            else if (lineIndex > prevLineIndex)
                result = "bot";
            else if (prevLineIndex > lineIndex)
                result = "top";
            return result;
        }
    }
}
