/*
 * Animates wild symbols that spread from one reel cell to neighbouring cells once the reels stop.
 * The constructor registers entity cache and removal systems for the marker component. It also
 * appends a lazily built action to the Stop state's enter action, so SpreadingAction reads the
 * spin response only when Stop is entered. For each special symbol group of the marker type, the
 * source icon plays its show animation. Meanwhile each target cell, in parallel, may show a
 * directional moving scene, creates and animates a marker entity, and has its drawable index
 * switched to the mapped symbol id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    class SpreadingWildAnimationProvider : GameComponentProvider
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly string _movingSceneName;
        private readonly string _soundName;
        private readonly String _spreadingIconAnimName;
        private readonly int _spreadingDelay;
        private readonly UiSoundModel _uiSoundModel;
        private readonly IconAnimationHelper _iconAnimationHelper;
        /// <summary>
        /// Maps a response SymbolId to the drawable symbol id written to target cells; its first
        /// entry is the fallback for unmapped ids.
        /// </summary>
        private readonly Dictionary<int, int> _symbolMap;
        private readonly UpdateEntityCacheMode _updateSoundEntityCacheMode;
        private readonly UpdateEntityCacheMode _updateAnimEntityCacheMode;
        private readonly Pulse.Entities.Index _positionIndex;

        public SpreadingWildAnimationProvider(ServiceContainer container, Dictionary<int, int> symbolMap, UpdateEntityCacheMode updateAnimEntityCacheMode, UpdateEntityCacheMode updateSoundEntityCacheMode, string movingSceneName, string spreadingIconAnimName, string soundName, string marker, int spreadingDelay = 0)
            : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _uiSoundModel = container.GetService<UiSoundModelProvider>().UiSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _movingSceneName = movingSceneName;
            _soundName = soundName;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _symbolMap = symbolMap;
            _updateAnimEntityCacheMode = updateAnimEntityCacheMode;
            _updateSoundEntityCacheMode = updateSoundEntityCacheMode;
            _positionIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
            _spreadingIconAnimName = spreadingIconAnimName;
            _spreadingDelay = spreadingDelay;
            
            CreateSystems(marker);
            
            // The existing enter action, or an empty one, runs first. LazyAction defers building
            // the spreading sequence until Stop runs it, so CurrentResponse is read at that
            // moment.
            gameStateMachine.Stop.EnterAction = new SequenceAction(gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => SpreadingAction(gameStateMachine.CurrentResponse, marker)));
        }

        private void CreateSystems(string marker)
        {
            // Both systems are keyed to the same marker that SpreadingAction filters groups by,
            // with update orders 601 here and 600 for the cache system.
            new EntityRemovalSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig, marker)
            {
                UpdateOrder = 601
            }.Register();

            // Keeps the entity cache current for entities holding the marker component, using the
            // anim and sound modes passed to the constructor.
            new UpdateEntityCacheSystem(
                _reelEngine.EntityEngine,
                _reelEngine.EntityCacheHolder,
                new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) },
                _updateAnimEntityCacheMode,
                _updateSoundEntityCacheMode)
            {
                UpdateOrder = 600
            }.Register();
        }

        private AbstractAction SpreadingAction(ISpinResponse response, string marker)
        {
			// A null SpecialSymbolGroups list yields an empty action rather than throwing.
			var specialSymbolGroups = response.SpecialSymbolGroups?.Where(p => p.Type == marker);
			if (specialSymbolGroups != null)
			{
				var actions = new List<AbstractAction>();
                foreach (var symbol in specialSymbolGroups)
                {
                    if (symbol != null && symbol.Positions != null && symbol.PreviousPositions != null)
                    {
                        //Symbol is given to us by SymbolId field of the response with a check in _symbolMap
                        int symbolId;
                        // An unmapped or null SymbolId (read as 0) takes the first map entry's
                        // value; an empty map gives 0.
                        if (!_symbolMap.TryGetValue(symbol.SymbolId.GetValueOrDefault(), out symbolId))
                        {
                            symbolId = _symbolMap.FirstOrDefault().Value;
                        }

                        int reelWild, lineWild;
                        var firstPosition = symbol.PreviousPositions.FirstOrDefault();
                        // Without a source position the whole group is skipped, so neither the
                        // show animation nor the sound is added for it.
                        if (!firstPosition.HasValue)
                        {
                            continue;
                        }
                        var coordParentID = firstPosition;
                        lineWild = (int)(coordParentID / _reelEngine.ReelConfig.ReelCount);
                        reelWild = (int)(coordParentID % _reelEngine.ReelConfig.ReelCount);
                        // The first stopped entity on the source cell anchors every moving scene
                        // of this group and carries the spreading animation.
                        var spreadingEntity = _reelEngine.GetStopedEntities(reelWild, lineWild, true).FirstOrDefault();
                        var spreadingPosition = spreadingEntity .Get<Pulse.Vector2D>(_positionIndex);
                        // The outer list runs in parallel, so the source show animation, the sound
                        // restart and the cell sequences all start together.
                        actions.Add(GetAnimWildAction(symbol.PreviousPositions.FirstOrDefault().Value));
                        
                        var cellActions = new List<AbstractAction>();
                        foreach(var position in symbol.Positions)
                        {
							var animation = new List<AbstractAction>();
                            // Each target cell gets its own scene instance, or null when no moving
                            // scene name was configured.
                            Node scene = BuildMovingScene();

                            int reelPlaceholder, linePlaceholder;
                            var id = position;
                            linePlaceholder = (int)(id / _reelEngine.ReelConfig.ReelCount);
                            reelPlaceholder = (int)(id % _reelEngine.ReelConfig.ReelCount);
                            var animationScenePosition = GetAnimationScenePosition(lineWild, reelWild, linePlaceholder, reelPlaceholder);
							// The direction number picks the anim_N state, e.g. a target one reel
							// right on the same line gives anim_2. If the state is missing,
							// positioning, showing and the feature sound are skipped.
							var animationSceneEnter = scene?.StateMachine.FindStateById("anim_" + animationScenePosition);
							if (animationSceneEnter != null)
							{
                                // Places the scene at the source icon's screen position: entity
                                // position times the slot node's scale plus the icon holder's
                                // world position.
                                animation.Add(new FuncIntervalAction(() => scene.TransformModel.Position = spreadingPosition * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale
                                                                                                          + _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition));
                                animation.Add(new FuncIntervalAction(() => scene.Visible = true));
                                animation.Add(new PlaySoundAction(_uiSoundModel.FeatureSound));
                            }

                            // The spreading animation starts in parallel with a wait of
                            // _spreadingDelay, so this step lasts at least that long before the
                            // target animations begin.
                            if (!string.IsNullOrEmpty(_spreadingIconAnimName))
                            {
                                animation.Add(new ParallelAction(
                                    new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(spreadingEntity, _spreadingIconAnimName, false)),
                                    new EmptyIntervalAction(_spreadingDelay)));
                            }

                            // The target's current icon entity supplies the position and
                            // enumeration index copied onto the new marker entity.
                            var placeholderEntity = _iconAnimationHelper.GetEntities(position.GetValueOrDefault()).FirstOrDefault();
							var animationAction = GetAnimPlaceholderAction(placeholderEntity, reelPlaceholder, linePlaceholder, symbolId, marker);
                            // The scene state's enter action and the placeholder show animation
                            // run together; either may be an empty action.
                            animation.Add(new ParallelAction(animationSceneEnter != null ? animationSceneEnter.EnterAction : new EmptyIntervalAction(), animationAction));
                            animation.Add(new FuncIntervalAction(() =>
                            {
                                // Only after both animations finish does the target cell take the
                                // mapped symbol id as its drawable index.
                                placeholderEntity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), symbolId);
                            }));
                            // Hides the scene and detaches it from SlotNode, pairing with the
                            // AddChild in BuildMovingScene.
                            if (scene != null)
                            {
                                animation.Add(new FuncIntervalAction(() =>
                                {
                                    scene.Visible = false;
                                    _gameResourceProvider.SlotNode.RemoveChild(scene);
                                }));
                            }
							cellActions.Add(new SequenceAction(animation));
                        }
                        // Calling Stop before Play restarts the named sound instance for this
                        // group.
                        actions.Add(new FuncIntervalAction(() => 
                        {
                            _reelsSoundModel.GetSoundInstance(_soundName).Stop();            //stop sound 
                            _reelsSoundModel.GetSoundInstance(_soundName).Play();
                        }));
                        // The spreading and show animations are stopped only after every cell's
                        // sequence has finished.
                        actions.Add(new SequenceAction(new ParallelAction(cellActions), new FuncIntervalAction(() =>
                        {
                            if (!String.IsNullOrWhiteSpace(_spreadingIconAnimName))
								_iconAnimationHelper.StopAnimOnEntity(spreadingEntity, _spreadingIconAnimName, false);
                        }), GetStopAnimWildAction(symbol.PreviousPositions.FirstOrDefault().Value)));
                    }
                }
                // Groups animate in parallel with each other; with no qualifying group an empty
                // action is returned.
                return actions.Any() ? new ParallelAction(actions) : new EmptyIntervalAction();
			}
            return new EmptyIntervalAction();
        }
        
        /// <summary>
        /// Plays show on the source icon by cell id; GetStopAnimWildAction stops it once every
        /// target cell of the group has finished.
        /// </summary>
        private AbstractIntervalAction GetAnimWildAction(int position)
        {
            return new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(position, "show", false));
        }
        
        private AbstractIntervalAction GetStopAnimWildAction(int position)
        {
            return new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnIcon(position, "show", false));
        }

        /// <summary>
        /// Returns an empty action when a marker entity for this cell and symbol already exists, so
        /// no duplicate is created or animated.
        /// </summary>
        private AbstractIntervalAction GetAnimPlaceholderAction(Entity placeholderEntity, int reelPlaceholder, int linePlaceholder, int symbolId, string marker)
        {
            AbstractIntervalAction animationAction = new EmptyIntervalAction();
            var placeholderEntityPosition = placeholderEntity.Get<Vector2D>(_positionIndex);
            var placeholderEnumarationIndex = placeholderEntity.Get<uint>(_reelEngine.EntityEngine.GetComponentIndex("EnumerationIndex"));

            if (_reelEngine.GetEntity(reelPlaceholder, linePlaceholder, symbolId, marker) == null)
            {
				var list = new List<AbstractIntervalAction>();
                // The entity is created and registered while the action is built, on entering
                // Stop, but stays invisible until the returned sequence runs.
                var entity = _reelEngine.CreateEntity(reelPlaceholder, linePlaceholder, symbolId, marker);
                entity.AddComponent("Position", new Pulse.Vector2D(placeholderEntityPosition.X, placeholderEntityPosition.Y));
                entity.AddComponent("Visible", false);
                entity.AddComponent("EnumerationIndex", placeholderEnumarationIndex);
                entity.AddComponent("ToRemoveIndex", true);
                entity.Register();
                list.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", true)));
                list.Add(new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "show"), false));
                // The wait equals the show animation's duration, so the stop step follows one full
                // play.
                list.Add(new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, "show")));
                list.Add(new FuncIntervalAction(() => _reelEngine.StopAnimation(entity, "show"), false));
                animationAction = new SequenceIntervalAction(list);
            }
            return animationAction;
        }

        private Node BuildMovingScene()
        {
            // With no scene name, no node is loaded and null is returned, which SpreadingAction
            // checks before using the scene.
            if (string.IsNullOrEmpty(_movingSceneName))
            {
                return null;
            }

            var node = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), _movingSceneName);
            node.DrawOrder = int.MaxValue;
            // Starts hidden on top of the draw order; SpreadingAction shows it only when its
            // direction state exists.
            node.Visible = false;
            _gameResourceProvider.SlotNode.AddChild(node);
            return node;
        }

        private int GetAnimationScenePosition(int lineWild, int reelWild, int linePlaceholder, int reelPlaceholder)
        {
                // Keys are (reel offset, line offset) from source to target, numbered 1 to 8
                // around the eight neighbours starting at (1, -1).
                var dictionary = new Dictionary<Tuple<int, int>, int>
                {
                        {new Tuple<int, int>(1, -1), 1},
                        {new Tuple<int, int>(1, 0), 2},
                        {new Tuple<int, int>(1, 1), 3},
                        {new Tuple<int, int>(0, 1), 4},
                        {new Tuple<int, int>(-1, 1), 5},
                        {new Tuple<int, int>(-1, 0), 6},
                        {new Tuple<int, int>(-1, -1), 7},
                        {new Tuple<int, int>(0, -1), 8}
                };
                // Only adjacent cells are keys; an offset of (0, 0), or of two or more cells,
                // makes the indexer throw KeyNotFoundException.
                return dictionary[new Tuple<int, int>(reelPlaceholder - reelWild, linePlaceholder - lineWild)];
        }
    }
}
