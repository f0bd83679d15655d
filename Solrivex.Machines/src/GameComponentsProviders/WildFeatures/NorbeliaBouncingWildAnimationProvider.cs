/*
 * Runs the bouncing-wild feature of a slot game by hooking into the game state machine. At reel
 * stopping, free-spins start, spin end and free-spins recovery, it reads the current spin
 * response's special symbol groups and builds engine actions that create, move, animate and remove
 * wild entities tagged with the bouncing marker. Each group pairs Positions with
 * PreviousPositions, both encoded row-major as line * ReelCount + reel, with -1 meaning off the
 * board. The constructor also registers three entity systems for the marker and clears marked
 * entities when the end-of-free-spins popup opens.
 */
using NetAPI = ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.Utils;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
	public class NorbeliaBouncingWildAnimationProvider : GameComponentProvider
	{
		/// <summary>
		/// Held as the concrete ReelsEngine; every wild entity is created, looked up, animated and
		/// removed through it.
		/// </summary>
		private readonly global::ReelEngine.GameComponents.ReelsEngine _reelEngine;
		/// <summary>
		/// Supplies animation lengths in the units the interval actions wait for.
		/// </summary>
		private readonly IconAnimationHelper _iconAnimationHelper;
		/// <summary>
		/// Each group position is handled once per index in this array, one entity per index; the
		/// stop-marker pass uses only the first index.
		/// </summary>
		private readonly int[] _drawableAnimationIndexes;
		private readonly string _startMarker;
		private readonly string _bouncingMarker;
		/// <summary>
		/// Type of the groups whose Positions are placeholder cells and whose PreviousPositions are
		/// the wild cells moving onto them.
		/// </summary>
		private readonly string _multipliedMarker;
        /// <summary>
        /// Sounds are looked up by drawable index, so wilds and placeholders play the sound set of
        /// their own drawable.
        /// </summary>
        private readonly IIconsSoundModel _iconSoundModel;

        public NorbeliaBouncingWildAnimationProvider(ServiceContainer container, string startMarker = "FreeSpinsCombination", string bouncingMarker = "BouncingWild", string multipliedMarker = "MultipliedSymbol", params int[] drawableAnimationIndexes)
            : base(container)
		{
            // Each hook below puts a LazyAction first in a SequenceAction with the state's
            // existing enter action, so the wild work runs before the state's earlier behaviour.
            // The lambdas read CurrentResponse when invoked, not here. The recovery hook falls
            // back to a zero-length action when the state had no enter action. It calls WildAction
            // with animate false, so wilds are only rebuilt, with no sound or delay.
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
			_iconAnimationHelper = _reelEngine.IconAnimationHelper;
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_startMarker = startMarker;
			_bouncingMarker = bouncingMarker;
			_multipliedMarker = multipliedMarker;
			_drawableAnimationIndexes = drawableAnimationIndexes;

			// Systems are registered once per provider, keyed on the bouncing marker component.
			CreateSystems(_bouncingMarker);

			// End free spins
            gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.RemoveEntitiesByFilter(_bouncingMarker);

            // Wild action. Reel stopping
            gameStateMachine.Stopping.EnterAction = new SequenceAction(new LazyAction(() => WildAction(gameStateMachine.CurrentResponse)), gameStateMachine.Stopping.EnterAction);

            // Free spins beginning
            gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(new LazyAction(() => WildBeginFreeSpinsAction(gameStateMachine.CurrentResponse)), gameStateMachine.BeginFreeSpins.EnterAction);

            // Spin end
            gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => WildStopAction(gameStateMachine.CurrentResponse)), gameStateMachine.Stop.EnterAction);

            // Recovery
            gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(() => WildAction(gameStateMachine.CurrentResponse, false)), gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
        }

        /// <summary>
        /// Registers three systems on the shared entity engine for entities carrying the marker.
        /// Their UpdateOrder values, 101, 501 and 850, fix their order relative to each other and
        /// to the engine's other systems.
        /// </summary>
        private void CreateSystems(string marker)
        {
            // Removes the AccelerationInterpolate and BrakingCalculationInfo components from
            // marked entities.
            var rems = new RemoveComponentsSystem(_reelEngine.EntityEngine, marker, "AccelerationInterpolate", "BrakingCalculationInfo") { UpdateOrder = 101 };
            rems.Register();

            var sys = new BounceWildSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig) { UpdateOrder = 850 };
            sys.Register();

            // Keeps the engine's entity cache in step for entities with the marker component,
            // using Replace mode for both cache modes.
            var cacheSystem = new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder, new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) }, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace) { UpdateOrder = 501 };
            cacheSystem.Register();
        }

        /// <summary>
        /// Builds a parallel action that places every wild whose previous position is -1 at its new
        /// cell when free spins begin. Each placement runs only when its FuncIntervalAction
        /// executes.
        /// </summary>
        private AbstractAction WildBeginFreeSpinsAction(NetAPI.ISpinResponse response)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            // A zero-length action keeps the parallel action non-empty when the response has no
            // bouncing groups.
            actions.Add(new EmptyIntervalAction(0));

            var specialSymbolGroups = response.SpecialSymbolGroups?.Where(p => p.Type == _bouncingMarker);
            if (specialSymbolGroups != null)
            {
                foreach (var group in specialSymbolGroups)
                {
                    // A missing PreviousPositions list is replaced by Positions on the response
                    // itself, so every wild counts as not moved and the later handlers see the
                    // same list.
                    group.PreviousPositions = group.PreviousPositions ?? group.Positions;

                    foreach (int index in _drawableAnimationIndexes)
                    {
                        for (int i = 0; i < group.Positions.Count; i++)
                        {
                            // The closure below captures this per-iteration copy along with
                            // reelIndex and lineIndex.
                            int drawableAnimationIndex = index;

                            // A null entry is read as position 0, the first cell, not as -1.
                            long previousPosition = group.PreviousPositions[i] ?? 0;
                            long position = group.Positions[i] ?? 0;
                            int reelIndex = (int)(position % _reelEngine.ReelConfig.ReelCount);
                            int lineIndex = (int)(position / _reelEngine.ReelConfig.ReelCount);

                            if (previousPosition == -1)
                            {
                                // Wild enters from the right
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    var wildEntity = _reelEngine.CreateEntity(reelIndex, lineIndex, drawableAnimationIndex, _bouncingMarker);

                                    Vector2D offset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                                    wildEntity.AddComponent("Position", new Vector2D((_reelEngine.ReelConfig.SymbolSize.X * reelIndex) + offset.X, (_reelEngine.ReelConfig.SymbolSize.Y * lineIndex) + offset.Y));

                                    wildEntity.Register();
                                }));
                            }
                        }
                    }
                }
            }

            return new ParallelAction(actions);
        }
        /// <summary>
        /// Moves existing wilds at reel stop and at recovery. For each wild it finds or creates the
        /// entity at the previous cell. It removes the entity when the new position is -1, and
        /// otherwise tags it with BouncingPosition for the bounce system. The returned action
        /// carries the animation delay.
        /// </summary>
        private AbstractAction WildAction(NetAPI.ISpinResponse response, bool animate = true)
		{
            // All wilds share this single action: it stays zero-length unless at least one wild
            // animates.
            var resultAction = new EmptyIntervalAction(0);

            var specialSymbolGroups = response.SpecialSymbolGroups?.Where(p => p.Type == _bouncingMarker);
            if (specialSymbolGroups != null)
            {
                foreach (var group in specialSymbolGroups)
                {
                    group.PreviousPositions = group.PreviousPositions ?? group.Positions;

                    foreach (int index in _drawableAnimationIndexes)
                    {
                        for (int i = 0; i < group.Positions.Count; i++)
                        {
                            int drawableAnimationIndex = index;

                            long position = group.Positions[i] ?? 0;
                            int reelIndex = (int)(position % _reelEngine.ReelConfig.ReelCount);
                            int lineIndex = (int)(position / _reelEngine.ReelConfig.ReelCount);

                            long prevPosition = group.PreviousPositions[i] ?? 0;

                            Entity entity = null;
                            int? prevReelIndex = null, prevLineIndex = null;

                            // A wild already on the board is looked up at its previous cell, not
                            // its new one.
                            if (prevPosition >= 0)
                            {
                                prevReelIndex = (int)(prevPosition % _reelEngine.ReelConfig.ReelCount);
                                prevLineIndex = (int)(prevPosition / _reelEngine.ReelConfig.ReelCount);
                                entity = _reelEngine.GetEntity(prevReelIndex.Value, prevLineIndex.Value, drawableAnimationIndex, _bouncingMarker);
                            }

                            // After recovery or a fresh provider there may be no entity yet, so
                            // one is created at the previous cell when both positions are on the
                            // board.
                            if (entity == null && position != -1 && prevPosition != -1)
                            {
                                entity = _reelEngine.CreateEntity(prevReelIndex.Value, prevLineIndex.Value, drawableAnimationIndex, _bouncingMarker);

                                Vector2D offset = _reelEngine.InternalConfig.ReelsOffset[prevReelIndex.Value];
                                entity.AddComponent("Position", new Vector2D((_reelEngine.ReelConfig.SymbolSize.X * prevReelIndex.Value) + offset.X, (_reelEngine.ReelConfig.SymbolSize.Y * prevLineIndex.Value) + offset.Y));

                                entity.Register();
                            }

                            // Animation
                            if (entity != null)
                            {
                                // Animates only wilds that stay on the board.
                                if (animate && prevPosition != -1 && position != -1)
                                {
                                    _reelEngine.StartAnimation(entity, "right");
                                    _iconSoundModel.GetIconSound(drawableAnimationIndex).Play("anim");
                                    // The delay is 3000 whatever the number of wilds. Each
                                    // animated wild adds its own Done handler, which restores the
                                    // default sound and stops that entity's "right" animation.
                                    resultAction.Duration = 3000; 
                                    resultAction.Done += () => { _iconSoundModel.GetIconSound(drawableAnimationIndex).Play("default"); _reelEngine.StopAnimation(entity, "right"); };
                                }

                                // Remove from prev reels
                                if (position == -1)
                                {
                                    // A wild whose new position is -1 leaves the reels and is
                                    // unregistered at once, with no exit animation here.
                                    entity.Unregister();
                                }
                                else
                                {
                                    if (prevPosition != -1 && reelIndex != _reelEngine.ReelConfig.ReelCount)
                                    {
                                        // The (1, 0) component tags the entity for the bounce
                                        // system registered in CreateSystems.
                                        entity.AddComponent("BouncingPosition", new Vector2D(1f, 0f));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            

            return resultAction;
		}

        /// <summary>
        /// Builds the spin-end sequence in four phases. First, new wilds that arrive during running
        /// free spins are added. Next, wilds at FeatureStopMarker cells fall and are removed. Last,
        /// wilds from multiplied groups move one cell onto their placeholder symbols, one wild
        /// after another.
        /// </summary>
        private AbstractAction WildStopAction(NetAPI.ISpinResponse response)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            actions.Add(new EmptyIntervalAction(0));

            var specialSymbolGroups = response.SpecialSymbolGroups?.Where(p => p.Type == _bouncingMarker);
            // New-wild placements are gathered here so they all run together as one phase.
            List<AbstractAction> tryToAddActions = new List<AbstractAction>();

            if (specialSymbolGroups != null)
            {
                foreach (var group in specialSymbolGroups)
                {
                    // Fills in a missing PreviousPositions list in the same way as the other
                    // handlers.
                    group.PreviousPositions = group.PreviousPositions ?? group.Positions;

                    foreach (int index in _drawableAnimationIndexes)
                    {
                        for (int i = 0; i < group.Positions.Count; i++)
                        {
                            int drawableAnimationIndex = index;

                            long position = group.Positions[i] ?? 0;
                            int reelIndex = (int)(position % _reelEngine.ReelConfig.ReelCount);
                            int lineIndex = (int)(position / _reelEngine.ReelConfig.ReelCount);

                            long previousPosition = group.PreviousPositions[i] ?? 0;

                            // If wild try to add in free spins then Play few animations with wild
                            if (previousPosition == -1 && response.FreeSpinsInfo != null && response.FreeSpinsInfo.Event != "started" && response.FreeSpinsInfo.Event != "added")
                            {
                                // The placeholder is the first stopped entity at the target cell.
                                // Its drawable index and animation length are read while the
                                // action is built, not when it runs.
                                Entity entityPlaceholder = _reelEngine.GetStopedEntities(reelIndex, lineIndex, true).FirstOrDefault();
                                int drawId = entityPlaceholder.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                                // The placeholder plays its "anim" animation and sound for the
                                // animation's full length. Both are then stopped, and the wild
                                // entity is created on that cell.
                                tryToAddActions.Add(new SequenceAction(
                                    new FuncIntervalAction(() => _reelEngine.StartAnimation(entityPlaceholder, "anim")),
                                    new FuncIntervalAction(() => _iconSoundModel.GetIconSound(drawId).Play("")),
                                    new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entityPlaceholder, "anim")),
                                    new FuncIntervalAction(() => _reelEngine.StopAnimation(entityPlaceholder, "anim")),
                                    new FuncIntervalAction(() => _iconSoundModel.GetIconSound(drawId).Stop("")),
                                    new FuncIntervalAction(() =>
                                   {
                                       var wildEntity = _reelEngine.CreateEntity(reelIndex, lineIndex, drawableAnimationIndex, _bouncingMarker);

                                       Vector2D offset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                                       wildEntity.AddComponent("Position", new Vector2D((_reelEngine.ReelConfig.SymbolSize.X * reelIndex) + offset.X, (_reelEngine.ReelConfig.SymbolSize.Y * lineIndex) + offset.Y));
                                   
                                       wildEntity.Register();
                                   })
                                ));
                            }
                        }
                    }
                }
            }

            // A ParallelAction around an empty list is added when no wild arrives, so the phase
            // still exists.
            actions.Add(new ParallelAction(tryToAddActions));

            // Stop markers come from groups of type FeatureStopMarker; null positions are dropped.
            var SpecialSymbolGroupsByType = response.SpecialSymbolGroups?.Where(p => p.Type == "FeatureStopMarker").ToList() ?? new List<NetAPI.SpecialSymbolGroup>();
            List<int?> stopMarkers = SpecialSymbolGroupsByType.SelectMany(x => x.Positions).Where(y => y.HasValue).ToList();

            List<AbstractAction> anticipationMoveActions = new List<AbstractAction>();
            foreach (var stopMarker in stopMarkers)
            {
                if (stopMarker.HasValue)
                {
                    // FirstOrDefault gives 0 when no drawable indexes were passed.
                    var index = _drawableAnimationIndexes.FirstOrDefault();
                    var reelWild = (int)(stopMarker % _reelEngine.ReelConfig.ReelCount);
                    var lineWild = (int)(stopMarker / _reelEngine.ReelConfig.ReelCount);

                    // Markers with no bouncing wild on their cell are skipped.
                    Entity entityWild = _reelEngine.GetEntity(reelWild, lineWild, index, _bouncingMarker);
                    if (entityWild == null)
                        continue;
                    int entityWildDrawId = entityWild.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                    // Plays "fall" with its sound, waits 100 less than the fall length, then
                    // removes the wild and restores the default sound.
                    anticipationMoveActions.Add(new SequenceAction(
                        new FuncIntervalAction(() => {
                            _reelEngine.StartAnimation(entityWild, "fall");
                            _iconSoundModel.GetIconSound(entityWildDrawId).Play("fall");
                        }),
                        new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entityWild, "fall") - 100),
                        new FuncIntervalAction(() => {
                            // The entity is unregistered before its fall animation is stopped.
                            entityWild.Unregister();
                            _reelEngine.StopAnimation(entityWild, "fall");
                            _iconSoundModel.GetIconSound(entityWildDrawId).Play("default");
                        })));
                }
            }
            actions.Add(new ParallelAction(anticipationMoveActions));

            var specialSymbolGroupsImpostors = response.SpecialSymbolGroups?.Where(p => p.Type == _multipliedMarker);

            if (specialSymbolGroupsImpostors != null)
            {
                // Only groups with PreviousPositions are used, since they hold the source cells.
                foreach (var group in specialSymbolGroupsImpostors.Where(p => p.PreviousPositions != null))
                {
                    foreach (int index in _drawableAnimationIndexes)
                    {
                        for (int i = 0; i < group.Positions.Count; i++)
                        {
                            int drawableAnimationIndex = index;
                            // Positions holds the placeholder cell the wild moves onto.
                            long position = group.Positions[i] ?? 0;
                            int reelPlaceholder = (int)(position % _reelEngine.ReelConfig.ReelCount);
                            int linePlaceholder = (int)(position / _reelEngine.ReelConfig.ReelCount);

                            // PreviousPositions hold the wild's cell.
                            long prevPosition = group.PreviousPositions[i] ?? 0;
                            int reelWild = (int)(prevPosition % _reelEngine.ReelConfig.ReelCount);
                            int lineWild = (int)(prevPosition / _reelEngine.ReelConfig.ReelCount);

                            Entity entityWild = _reelEngine.GetEntity(reelWild, lineWild, drawableAnimationIndex, _bouncingMarker);
                            // The placeholder is the first stopped entity in its cell, as in the
                            // new-wild phase.
                            Entity entityPlaceholder = _reelEngine.GetStopedEntities(reelPlaceholder, linePlaceholder, true).FirstOrDefault();

                            if (entityWild != null)
                            {
                                int entityWildDrawId = entityWild.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                                int stateNumber = GetMovingState(lineWild, reelWild, linePlaceholder, reelPlaceholder);

                                // The placeholder's "anim_1" starts halfway through the wild's
                                // move, by waiting half the move length in a nested sequence.
                                actions.Add(new ParallelAction(
                                    new FuncIntervalAction(() => {
                                        _reelEngine.StartAnimation(entityWild, "move_" + stateNumber);
                                        _iconSoundModel.GetIconSound(entityWildDrawId).Play("move");
                                    }),
                                    new SequenceAction(
                                        new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entityWild, "move_" + stateNumber) / 2),
                                        new FuncIntervalAction(() => _reelEngine.StartAnimation(entityPlaceholder, "anim_1")))
                                    ));
                                // This full-length wait comes after the parallel start phase,
                                // before both animations are stopped.
                                actions.Add(new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entityWild, "move_" + stateNumber)));
                                actions.Add(new ParallelAction(
                                    new FuncIntervalAction(() => {
                                        _reelEngine.StopAnimation(entityWild, "move_" + stateNumber);
                                        _iconSoundModel.GetIconSound(entityWildDrawId).Play("default");
                                        }),
                                    new FuncIntervalAction(() => _reelEngine.StopAnimation(entityPlaceholder, "anim_1"))
                                    ));
                            }
                        }
                    }
                }
            }

            // The phases run in order, and each multiplied wild's three steps follow the previous
            // wild's.
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Maps the one-cell step from wild to placeholder, as (reel delta, line delta), to a state
        /// number 0 to 7. The numbers go round the eight neighbours starting at (0, -1), then (+1,
        /// -1), (+1, 0), and so on.
        /// </summary>
        private int GetMovingState(int lineWild, int reelWild, int linePlaceholder, int reelPlaceholder)
        {
            // Tuple keys compare by value, so a freshly built tuple finds its entry. The table is
            // rebuilt on every call.
            var dict = new Dictionary<Tuple<int, int>, int> {
                { new Tuple<int, int>(+1, -1), 1 },
                { new Tuple<int, int>(+1,  0), 2 },
                { new Tuple<int, int>(+1, +1), 3 },
                { new Tuple<int, int>( 0, +1), 4 },
                { new Tuple<int, int>(-1, +1), 5 },
                { new Tuple<int, int>(-1,  0), 6 },
                { new Tuple<int, int>(-1, -1), 7 },
                { new Tuple<int, int>( 0, -1), 0 },
            };
            // A delta outside the eight neighbours, including (0, 0) or a jump of two cells, makes
            // the indexer throw KeyNotFoundException.
            return dict[new Tuple<int, int>(reelPlaceholder - reelWild, linePlaceholder - lineWild)];
        }
    }
}
