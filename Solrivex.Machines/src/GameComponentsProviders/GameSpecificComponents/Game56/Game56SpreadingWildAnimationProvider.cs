/*
 * Animates special symbol groups when the reels stop. Cells at a group's earlier positions are
 * swapped for substitute icons, a pooled scene flies from the first earlier cell to the first new
 * cell, and then the group's new cells are swapped too. Initialize registers three entity systems
 * and appends SpreadingAction to the stop state's enter action, which reads the current spin
 * response. Each group yields one parallel action whose branches are offset by the configured
 * delays, and all groups play together. Moving scenes come from a locked cache, go back to it
 * after use and are disposed on deinitialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Pulse.Utils;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.Actions;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse.Content;
using Color = Pulse.Color;
using ILogger = MetroLog.ILogger;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game56
{
    using Index = Pulse.Entities.Index;
    internal class Game56SpreadingWildAnimationProvider : ResponseDependentGameComponentProvider
    {
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly Index _positionIndex;
        private readonly IHierarchicContentManager _contentManager;

        private readonly string _movingFeatureSoundName;
        private readonly string _triggerIconSoundName;
        private readonly string _iconAnimName;

        /// <summary>
        /// Sets how long the scene's flight lasts and also delays the new-cell swap after the
        /// flight starts, so that swap lands as the flight ends.
        /// </summary>
        private readonly int _spreadingDelay;
        /// <summary>
        /// Lead time before the moving scene and the new-cell swap. The earlier-cell swap starts at
        /// once.
        /// </summary>
        private readonly int _startSpreadingDelay;
        /// <summary>
        /// How long the scene lingers after its state returns to "default" before it is hidden and
        /// pooled.
        /// </summary>
        private readonly int _movingSceneRemoveDelay;
        /// <summary>
        /// Earlier cells take the icon of the entry with SymbolId 12. New cells take the entry
        /// whose SymbolId matches their group.
        /// </summary>
        private readonly List<SubstituteIconItem> _substituteSymbols;
        private readonly string _marker;
        private readonly string _featureSceneName;
        
        /// <summary>
        /// Idle moving scenes, taken and returned under a lock on the list itself. Only scenes in
        /// this list are disposed in Deinitialize.
        /// </summary>
        private readonly List<Node> _sceneCache = new List<Node>();

        public Game56SpreadingWildAnimationProvider(ServiceContainer container, 
            IHierarchicContentManager contentManager, 
            string marker, 
            List<SubstituteIconItem> substituteSymbols,
            string iconAnimName,
            string movingFeatureSoundName, 
            string triggerIconSoundName,
            string featureSceneName, 
            int spreadingDelay = 0, 
            int startSpreadingDelay = 0, 
            int movingSceneRemoveDelay = 1000
            )
            : base(container)
        {
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // The concrete engine gives access to EntityEngine, IconAnimationHelper, ReelConfig
            // and the entity creation and animation calls used below.
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = _reelsEngine.IconAnimationHelper;
            _positionIndex = _reelsEngine.EntityEngine.GetComponentIndex("Position");
            _contentManager = contentManager;
            _substituteSymbols = substituteSymbols;
            _movingFeatureSoundName = movingFeatureSoundName;
            _triggerIconSoundName = triggerIconSoundName;

            _marker = marker;
            _iconAnimName = iconAnimName;

            _featureSceneName = featureSceneName;

            _spreadingDelay = spreadingDelay;
            _startSpreadingDelay = startSpreadingDelay;
            _movingSceneRemoveDelay = movingSceneRemoveDelay;
        }

        public override void Initialize()
        {
            // Systems are registered first. The same marker is passed to the removal system and
            // also picks the symbol groups read at stop.
            CreateSystems(_marker);
            AttachActionsToGameStateMachine(_marker);
        }

        protected virtual void AttachActionsToGameStateMachine(string marker)
        {
            // Any existing enter action runs first, or a zero-length one if none is set, and the
            // spreading follows. The lambda reads CurrentResponse when it runs, not at attach
            // time, so each stop uses that spin's response.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction 
                     ?? new EmptyIntervalAction(0),
                new LazyAction(() => SpreadingAction(CurrentResponse, marker)));
        }

        private void CreateSystems(string marker)
        {
            // The substitute system gets update order 100, ahead of the removal and
            // visibility-restore systems, which share order 601.
            var subsituteSystem = new SubstituteIconSystem(_reelsEngine.EntityEngine)
            {
                UpdateOrder = 100
            };

            subsituteSystem.Register();
            var removalSystem = new EntityRemovalSystem(_reelsEngine.EntityEngine, _reelsEngine.InternalConfig, marker)
            {
                UpdateOrder = 601
            };

            removalSystem.Register();

            var restoreSystem = new VisibilityRestoreSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder,
                _reelsEngine.InternalConfig)
            {
                UpdateOrder = 601
            };
            restoreSystem.Register();
        }

        private AbstractAction SpreadingAction(ISpinResponse response, string marker)
        {
            var specialSymbols = GetSpecialSymbolsByMarker(response, marker).ToList();

            // With no groups for this marker, the stop gains only a zero-length action.
            if (specialSymbols == null || !specialSymbols.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();

            // Cells already claimed by earlier groups in this response. If any cell in a group's
            // list is already here, that whole half of the group's swap is skipped. For earlier
            // lists {3, 8} and then {8, 13}, the second group's swap of cell 13 is skipped as
            // well.
            var previousPositions = new List<int>();
            var positions = new List<int>();

            foreach (var symbol in specialSymbols)
            {
                AbstractAction subsituteStickyExpandMainAction = new EmptyIntervalAction(0);
                AbstractAction movingSceneAction = new EmptyIntervalAction(0);
                // Null entries count as position 0, both in this check and when they are recorded.
                if (symbol.PreviousPositions != null && !previousPositions.Intersect(symbol.PreviousPositions.Select(p => p ?? 0)).Any())
                {
                    previousPositions.AddRange(symbol.PreviousPositions.Select(p => p ?? 0));

                    var wildDescr = _substituteSymbols.FirstOrDefault(x => x.SymbolId == 12);
                    for (var index = 0; index < symbol.PreviousPositions.Count; index++)
                    {
                        var pos = symbol.PreviousPositions[index].GetValueOrDefault();
                        // Cells are numbered row by row. With 5 reels, position 12 is reel 12 % 5
                        // = 2 and row 12 / 5 = 2.
                        var reelIndex = (int) (pos % _reelsEngine.ReelConfig.ReelCount);
                        var rowIndex = (int) (pos / _reelsEngine.ReelConfig.ReelCount);

                        var entities = _iconAnimationHelper.GetEntities(pos);

                        // The first entity at the cell is the one replaced, and its on-screen
                        // position is copied to the new entity.
                        var oldEntity = entities.FirstOrDefault();
                        var iconIndex = wildDescr.IconDescr.IconIndex;
                        var newEntity =
                            _reelsEngine.CreateEntity(reelIndex, rowIndex, iconIndex, new[] {symbol.Type});

                        // A sound instance is fetched for each cell. Calling Stop before Play
                        // starts it anew each time a swap fires.
                        var sound = _reelsSoundModel.GetSoundInstance(_triggerIconSoundName);

                        // Each pass adds this position's swap to the group's action, so every
                        // position in the group is animated and plays the trigger sound.
                        subsituteStickyExpandMainAction = new ParallelAction(subsituteStickyExpandMainAction,
                            new ParallelAction(GetSubstituteEntityAction(newEntity, oldEntity), new FuncIntervalAction(
                                () =>
                                {
                                    if (sound != null)
                                    {
                                        sound.Stop("");
                                        sound.Play("");
                                    }
                                })));
                    }
                }

                if (symbol.Positions != null && !positions.Intersect(symbol.Positions.Select(p => p ?? 0)).Any())
                {
                    positions.AddRange(symbol.Positions.Select(p => p ?? 0));
                    
                    var series = _substituteSymbols.FirstOrDefault(x => x.SymbolId == symbol.SymbolId);
                    for (var index = 0; index < symbol.Positions.Count; index++)
                    {
                        var pos = symbol.Positions[index].GetValueOrDefault();
                        var reelIndex = (int) (pos % _reelsEngine.ReelConfig.ReelCount);
                        var rowIndex = (int) (pos / _reelsEngine.ReelConfig.ReelCount);

                        var entities = _iconAnimationHelper.GetEntities(pos);

                        var oldEntity = entities.FirstOrDefault();
                        var iconIndex = series.IconDescr.IconIndex;
                        var newEntity =
                            _reelsEngine.CreateEntity(reelIndex, rowIndex, iconIndex, new[] {symbol.Type});
                        
                        // Also added on each pass, so every position's swap is kept.
                        movingSceneAction = new ParallelAction(movingSceneAction, GetSubstituteEntityAction(newEntity, oldEntity));
                    }
                }

                // Built for every group, but it is zero-length unless both the earlier and the new
                // lists have entries.
                var movingScene = GetMovingSceneAction(symbol);

                // Three branches run together: earlier cells swap at once, the scene starts after
                // _startSpreadingDelay, and new cells swap after both delays. With delays of 200
                // and 500, the scene flies from 200 to 700 and the new cells swap at 700.
                actions.Add(new ParallelAction(subsituteStickyExpandMainAction, new SequenceAction(new EmptyIntervalAction(_startSpreadingDelay), movingScene), 
                    new SequenceAction(new EmptyIntervalAction(_startSpreadingDelay + _spreadingDelay), movingSceneAction)));
            }

            return actions.Any() ? new ParallelAction(actions) : new EmptyIntervalAction(0);
        }

        private AbstractAction GetSubstituteEntityAction(Entity newEntity, Entity oldEntity)
        {
            // The old entity's position is read when the action is built, not when it runs.
            var entityPosition = oldEntity.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("Position"));
            // The new entity is placed and registered while hidden, and its animation starts
            // before it is shown. The old entity is then hidden, and after the animation's
            // duration the animation is stopped and the entity cache is updated.
            return new SequenceAction(new FuncIntervalAction(() => newEntity.AddComponent("Position", entityPosition)),
                new FuncIntervalAction(() => newEntity.AddComponent("Visible", false)),
                new FuncIntervalAction(() => newEntity.Register()),
                new FuncIntervalAction(() => _reelsEngine.StartAnimation(newEntity, _iconAnimName), false),
                new FuncIntervalAction(() => newEntity.AddComponent("Visible", true)),
                new FuncIntervalAction(() => oldEntity.AddComponent("Visible", false)),
                new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(newEntity, _iconAnimName)),
                new FuncIntervalAction(() => _reelsEngine.StopAnimation(newEntity, _iconAnimName)),
                new UpdateEntityCacheAction(Container, newEntity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));
        }
        
        private AbstractAction GetMovingSceneAction(SpecialSymbolGroup symbol)
        {
            if (symbol.PreviousPositions == null || !symbol.PreviousPositions.Any() || symbol.Positions == null ||
                !symbol.Positions.Any())
            {
                return new EmptyIntervalAction(0);
            }

            // Only the first earlier cell and the first new cell set the flight. A missing entity
            // gives default(Vector2D) for that end.
            var entityPrev = _iconAnimationHelper.GetEntities(symbol.PreviousPositions.First().GetValueOrDefault())
                .FirstOrDefault();
            var startPosition = entityPrev?.Get<Vector2D>(_positionIndex) ?? default(Vector2D);
            
            var entity = _iconAnimationHelper.GetEntities(symbol.Positions.First().GetValueOrDefault())
                .FirstOrDefault();
            var endPosition = entity?.Get<Vector2D>(_positionIndex) ?? default(Vector2D);
            
            // The scene is taken from the pool when the action is built and stays held by this
            // group until the final step returns it.
            var movingScene = GetMovingScene();

            var sound = _reelsSoundModel.GetSoundInstance(_movingFeatureSoundName);
            
            return new SequenceAction(new FuncIntervalAction(() =>
            {
                movingScene.TransformModel.Position = startPosition;
                movingScene.Active = movingScene.Visible = true;
                _gameResourceProvider.AnimIconsHolder.AddChild(movingScene);
                if (movingScene.StateMachine != null)
                {
                    movingScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }

                if (sound != null)
                {
                    sound.Stop("");
                    sound.Play("");
                }
            }), new InterpolateIntervalAction<Vector2D>().WithParameters(_spreadingDelay, startPosition, endPosition,
            Vector2D.LinearInterpolation, d =>
            {
                    // Each interpolation step moves the scene linearly from the start cell to the
                    // end cell over _spreadingDelay.
                    movingScene.TransformModel.Position = d;
            }), new FuncIntervalAction(() =>
            {
                if (movingScene.StateMachine != null)
                {
                    movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }), new EmptyIntervalAction(_movingSceneRemoveDelay), new FuncIntervalAction(() =>
            {
                // After the remove delay, the scene is detached and returned to the pool for later
                // groups or spins.
                movingScene.Active = movingScene.Visible = false;
                _gameResourceProvider.AnimIconsHolder.RemoveChild(movingScene);
                PutMovingScene(movingScene);
            }));
        }

        private Node GetMovingScene()
        {
            // Reuses a pooled scene when one exists. Otherwise a new one is loaded outside the
            // lock.
            lock (_sceneCache)
            {
                if (_sceneCache.Any())
                {
                    var scene = _sceneCache.First();
                    _sceneCache.Remove(scene);

                    return scene;
                }
            }

            return BuildMovingScene();
        }

        private void PutMovingScene(Node scene)
        {
            lock (_sceneCache)
            {
                // A returned scene is reset to "default" and its transform is flagged dirty, so a
                // reused scene starts from a fresh state.
                scene.StateMachine?.SendEvent(new ParamEvent<string>("default"));
                scene.TransformModel.Dirty |= TransformModel.DirtyFlags.Transform;
                _sceneCache.Add(scene);
            }
        }
        
        private Node BuildMovingScene()
        {
            // If Load yields null, that null is returned as is. A loaded scene is made active and
            // visible and given the highest draw order.
            var scene = _contentManager.Load<Node>(_featureSceneName);
            if (scene != null)
            {
                scene.Active = scene.Visible = true;
                scene.DrawOrder = int.MaxValue;
            }

            return scene;
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();

            // Scenes still held by running actions are not in the pool, so they are not disposed
            // here.
            lock (_sceneCache)
            {
                _sceneCache.ForEach(s => s.Dispose());
                _sceneCache.Clear();
            }
        }
    }
}
