/*
 * Animates wild symbols that stay on the reels between spins and walk from their old cells to the
 * cells named in each spin response. The constructor hooks the game state machine. After Init,
 * Stop and EndFreeSpinsPopup are entered, and when Scatter is exited, it tops up or trims the wild
 * entities to the configured count. On entering Stopping it lazily builds a parallel move
 * animation from the current response. Each resting wild is an Entity in _entityPositionCache
 * keyed by cell position. While it moves, pooled scene nodes tracked in _scenePositionCache stand
 * in for it, and at the end of its route an entity is created again at the destination.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using System;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures {
    public class MigratingWildAnimationProvider : GameComponentProvider {

        private readonly GameStateMachine<ISpinResponse> _gamestateMachine;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Supplies the wanted number of wilds and the line on which newly added wilds appear.
        /// </summary>
        private readonly IMigratingWildConfigProvider _migratingWildConfigProvider;
        private readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Component name put on every entity this provider creates; the remove-components and
        /// entity-cache systems built in CreateSystems are keyed to it.
        /// </summary>
        private const string _addedEntityMarker = "addedEntity";
        /// <summary>
        /// Component added to surplus wilds in ConfigureFeatureToTheNextSpin; the
        /// EntityRemovalSystem is constructed with this name.
        /// </summary>
        private const string _removeEntityMarker = "removeEntity";
        /// <summary>
        /// Only special symbol groups whose Type equals this string supply destinations in
        /// BuildAnimationAction.
        /// </summary>
        private readonly string _marker;

        /// <summary>
        /// Pool of idle wild scene nodes: GetWildScene takes from it and PutWildScene returns to
        /// it.
        /// </summary>
        private readonly List<Node> _sceneCache = new List<Node>();
        /// <summary>
        /// Scenes currently shown, keyed first by the cell they stand on and then by the
        /// destination (route key) they belong to, so two routes crossing one cell keep separate
        /// scenes.
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, Node>> _scenePositionCache = new Dictionary<int, Dictionary<int, Node>>();
        /// <summary>
        /// Resting wild entities keyed by cell position; at the next stop its keys become the start
        /// positions of the routes.
        /// </summary>
        private readonly Dictionary<int, Entity> _entityPositionCache = new Dictionary<int, Entity>();

        private readonly string _featureSceneName;
        private readonly string _moveUpStateName;
        private readonly string _moveDownStateName;
        private readonly string _moveRightStateName;
        private readonly string _moveLeftStateName;

        private readonly int _iconId;
        private readonly ISoundInstance _movingSound;

        /// <summary>
        /// Move state name to the duration of that state's enter action, filled once by
        /// InitAnimationDurations and used as the wait after each route step.
        /// </summary>
        private readonly Dictionary<string, int> _stateDurations = new Dictionary<string, int>();

        #region Object Lifecycle

        public MigratingWildAnimationProvider(ServiceContainer container, IHierarchicContentManager contentManager, string marker, string featureSceneName,
            string moveUpStateName, string moveDownStateName, string moveRightStateName, string moveLeftStateName, int iconId = 2, string soundName = "migrating_wild")
            : base(container) {
            _gamestateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelIndex = _reelsEngine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = _reelsEngine.EntityEngine.GetComponentIndex("LineIndex");
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _migratingWildConfigProvider = container.GetService<IMigratingWildConfigProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _movingSound = _reelsSoundModel.GetSoundInstance(soundName);

            _contentManager = contentManager;
            _marker = marker;
            _featureSceneName = featureSceneName;
            _moveUpStateName = moveUpStateName;
            _moveDownStateName = moveDownStateName;
            _moveRightStateName = moveRightStateName;
            _moveLeftStateName = moveLeftStateName;

            _iconId = iconId;

            // The existing Stopping enter action is kept and run in parallel with the wild
            // animation, or an empty action takes its place when there is none. LazyAction defers
            // BuildAnimationAction until the state is entered, so it reads the response of the
            // spin that is stopping.
            _gamestateMachine.Stopping.EnterAction = new ParallelAction(new LazyAction(BuildAnimationAction), _gamestateMachine.Stopping.EnterAction ?? new EmptyIntervalAction(0));

            _gamestateMachine.Init.Entered += ConfigureFeatureToTheNextSpin;
            _gamestateMachine.Stop.Entered += ConfigureFeatureToTheNextSpin;
            _gamestateMachine.Scatter.Exited += ConfigureFeatureToTheNextSpin;
            _gamestateMachine.EndFreeSpinsPopup.Entered += ConfigureFeatureToTheNextSpin;

            // Registers the entity systems once per provider instance.
            CreateSystems();

            // Builds one throwaway scene to read the move durations, then leaves it in the pool.
            InitAnimationDurations();
        }

        #endregion

        #region Animation 

        /// <summary>
        /// Brings the set of resting wild entities to the count from the config provider, adding or
        /// tagging entities as needed, and fills the scene pool first.
        /// </summary>
        private void ConfigureFeatureToTheNextSpin() {
            CreateWildScenes();

            var wildsCount = _migratingWildConfigProvider.GetWildsCount();
            List<Entity> entities;

            // Works on a snapshot so the cache can be changed inside the loops below.
            lock (_entityPositionCache) {
                entities = _entityPositionCache.Select(i => i.Value).ToList();
            }

            if (wildsCount > entities.Count) {
                var entityCount = wildsCount - entities.Count;

                var wildsAppearLine = _migratingWildConfigProvider.GetWildsAppearLine();

                // New wilds are placed on reels 0, 1, 2 and so on, all on the appear line. For
                // example, 3 wanted and 1 existing gives 2 new wilds on reels 0 and 1. The pixel
                // position is the symbol size times the reel or line index plus that reel's
                // offset.
                for (var i = 0; i < entityCount; i++) {
                    var reelIndex = i;
                    var entity = _reelsEngine.CreateEntity(reelIndex, wildsAppearLine, _iconId, _addedEntityMarker);
                    var offset = _reelsEngine.InternalConfig.ReelsOffset[reelIndex];
                    entity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reelIndex + offset.X,
                        _reelsEngine.ReelConfig.SymbolSize.Y * wildsAppearLine + offset.Y));

                    entity.Register();

                    AddWilEntityToCache(_reelsEngine.IconAnimationHelper.GetPosition(reelIndex, wildsAppearLine), entity);
                }
            }

            if (wildsCount < entities.Count) {
                // Sorting by line ascending makes the wilds on the lowest line indexes, the upper
                // lines, the ones removed first. Moving up decreases the line in CalculateRoutes.
                entities = entities.OrderBy(e => e.Get<int>(_lineIndex)).ToList();

                var entityCount = entities.Count - wildsCount;
                for (var i = 0; i < entityCount; i++) {
                    var reelIndex = entities[i].Get<int>(_reelIndex);
                    var lineIndex = entities[i].Get<int>(_lineIndex);
                    var position = _reelsEngine.IconAnimationHelper.GetPosition(reelIndex, lineIndex);
                    // Dropping the added marker and adding the remove marker hands the entity to
                    // EntityRemovalSystem. It also leaves the cache here, so it is no route start
                    // at the next stop.
                    entities[i].RemoveComponent(_addedEntityMarker);
                    entities[i].AddComponent(_removeEntityMarker, true);

                    lock (_entityPositionCache) {
                        _entityPositionCache.Remove(position);
                    }
                }
            }
        }

        /// <summary>
        /// Tops the pool up to twice the wild count. While a route runs, the next step's scene is
        /// taken before the previous one is returned, so one route can briefly hold two scenes.
        /// When the pool is already larger, sceneCount is zero or negative and nothing is built.
        /// </summary>
        private void CreateWildScenes() {
            var wildCount = _migratingWildConfigProvider.GetWildsCount() * 2;

            lock (_sceneCache) {
                var sceneCount = wildCount - _sceneCache.Count;
                for (var i = 0; i < sceneCount; ++i) {
                    var scene = BuildWildScene();
                    scene.Initialize();
                    _sceneCache.Add(scene);
                }
            }
        }

        /// <summary>
        /// Reads how long each of the four move states animates, from the enter action of the
        /// matching state in a freshly loaded scene. A state that is not found gets no entry, and
        /// BuildAnimationAction indexes this dictionary directly for every step's state. When the
        /// scene fails to load, nothing is recorded or pooled.
        /// </summary>
        private void InitAnimationDurations() {
            var scene = BuildWildScene();
            if (scene != null && scene.StateMachine != null) {
                var moveUpState = scene.StateMachine.FindStateById(_moveUpStateName);
                if (moveUpState != null) {
                    _stateDurations[_moveUpStateName] = (moveUpState.EnterAction as AbstractIntervalAction).Duration;
                }

                var moveDownState = scene.StateMachine.FindStateById(_moveDownStateName);
                if (moveDownState != null) {
                    _stateDurations[_moveDownStateName] = (moveDownState.EnterAction as AbstractIntervalAction).Duration;
                }

                var moveRightState = scene.StateMachine.FindStateById(_moveRightStateName);
                if (moveRightState != null) {
                    _stateDurations[_moveRightStateName] = (moveRightState.EnterAction as AbstractIntervalAction).Duration;
                }

                var moveLeftState = scene.StateMachine.FindStateById(_moveLeftStateName);
                if (moveLeftState != null) {
                    _stateDurations[_moveLeftStateName] = (moveLeftState.EnterAction as AbstractIntervalAction).Duration;
                }

                PutWildScene(scene);
            }
        }

        /// <summary>
        /// Registers three systems with UpdateOrder 101, 501 and 601. The first two are given the
        /// added marker and the last the remove marker.
        /// </summary>
        private void CreateSystems() {
            var removeComponentsSystem = new RemoveComponentsSystem(_reelsEngine.EntityEngine, _addedEntityMarker,
                new[] { "AccelerationInterpolate", "BrakingCalculationInfo" }) {
                UpdateOrder = 101
            };
            removeComponentsSystem.Register();

            var entityCacheUpdateSystem = new UpdateEntityCacheSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder,
                new[] { _reelsEngine.EntityEngine.GetComponentIndex(_addedEntityMarker) }, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable) {
                UpdateOrder = 501
            };
            entityCacheUpdateSystem.Register();

            var entityRemovalSystem = new EntityRemovalSystem(_reelsEngine.EntityEngine, _reelsEngine.InternalConfig, _removeEntityMarker) {
                UpdateOrder = 601,
            };
            entityRemovalSystem.Register();
        }

        #region Moving animation

        /// <summary>
        /// Turns the current response into one SequenceAction per destination, all run in parallel.
        /// It returns an empty action when the response has no special symbol groups or none of the
        /// matching type has positions.
        /// </summary>
        private AbstractAction BuildAnimationAction() {
            if (_gamestateMachine.CurrentResponse.SpecialSymbolGroups == null) {
                return new EmptyIntervalAction(0);
            }

            var wildSymbols = _gamestateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == _marker);
            var animationActions = new List<AbstractAction>();
            // Null positions become 0 through GetValueOrDefault.
            var positions = wildSymbols.SelectMany(symbol => symbol.Positions).Distinct().Select(p => p.GetValueOrDefault()).ToList();

            if (positions.Any()) {
                // Start cells are where the wilds rested after the previous spin.
                var previousPositions = GetPreviousPositions();

                var routes = CalculateRoutes(positions, previousPositions);
                // Key of the first route with the most steps. Only that route plays and stops the
                // moving sound, so parallel routes don't start the same sound several times.
                var maxLengthRout = routes.FirstOrDefault(route => route.Value.Count == routes.Max(r => r.Value.Count)).Key;

                foreach (var route in routes) {
                    var sequenceActions = new List<AbstractAction>();
                    var routeCopy = route;
                    // Each step is a cell and the move state that leaves it. The step shows a
                    // scene on that cell, plays the state, then waits its duration. IndexOf finds
                    // the right step because the cells of one route are distinct.
                    foreach (var step in route.Value) {
                        Node scene;
                        var index = route.Value.IndexOf(step);
                        var position = _reelsEngine.IconAnimationHelper.GetDrawablePosition(step.Key);
                        var stepCopy = step;
                        sequenceActions.Add(new SequenceAction(new FuncIntervalAction(() => {
                            scene = GetWildScene();
                            scene.TransformModel.Position = position;
                            scene.Active = scene.Visible = true;

                            _gameResourceProvider.AnimIconsHolder.AddChild(scene);
                            // On the first step the resting wild entity at the start is
                            // unregistered so the scene replaces it. Later steps return this
                            // route's scene from the previous cell to the pool.
                            if (index == 0) {
                                RemoveWildEntity(stepCopy.Key);
                            } else {
                                RemoveWildScene(routeCopy.Value[index - 1].Key, routeCopy.Key);
                            }

                            AddWildSceneToCache(stepCopy.Key, routeCopy.Key, scene);

                            scene.StateMachine.SendEvent(new ParamEvent<string>(stepCopy.Value));
                        }, true), new FuncIntervalAction(() => {
                            if (routeCopy.Key == maxLengthRout) {
                                _movingSound.Play();
                            }
                        }, false), new EmptyIntervalAction(_stateDurations[stepCopy.Value]), new FuncIntervalAction(() => {
                            if (routeCopy.Key == maxLengthRout) {
                                _movingSound.Stop();
                            }
                        }, true)));
                    }

                    // After the last move a real entity is created at the destination and the last
                    // scene is returned to the pool. If an entity is already cached there, for
                    // example a wild whose start equals its destination and whose route is empty,
                    // nothing is created. A destination with an empty route and no entity just
                    // gets a new entity.
                    var finalReel = _reelsEngine.IconAnimationHelper.GetReelIndex(route.Key);
                    var finalLine = _reelsEngine.IconAnimationHelper.GetLineIndex(route.Key);

                    sequenceActions.Add(new FuncIntervalAction(() => {
                        lock (_entityPositionCache) {
                            if (!_entityPositionCache.ContainsKey(routeCopy.Key)) {
                                var entity = _reelsEngine.CreateEntity(finalReel, finalLine, _iconId, _addedEntityMarker);
                                entity.AddComponent("Position", _reelsEngine.IconAnimationHelper.GetDrawablePosition(route.Key));

                                entity.Register();
                                _entityPositionCache[routeCopy.Key] = entity;

                                if (routeCopy.Value.Any()) {
                                    RemoveWildScene(routeCopy.Value.Last().Key, routeCopy.Key);
                                }
                            }
                        }
                    }, true));

                    animationActions.Add(new SequenceAction(sequenceActions));
                }
            }

            return !animationActions.Any() ? new EmptyIntervalAction(0) : new ParallelAction(animationActions);
        }

        /// <summary>
        /// Stores a shown scene under its cell and route key, creating the inner dictionary for a
        /// cell on first use.
        /// </summary>
        private void AddWildSceneToCache(int position, int routeKey, Node scene) {
            lock (_scenePositionCache) {
                if (!_scenePositionCache.ContainsKey(position)) {
                    _scenePositionCache[position] = new Dictionary<int, Node>();
                }

                _scenePositionCache[position][routeKey] = scene;
            }
        }

        /// <summary>
        /// Records a resting wild entity at a cell, replacing any entity already stored for that
        /// cell.
        /// </summary>
        private void AddWilEntityToCache(int position, Entity entity) {
            lock (_entityPositionCache) {
                _entityPositionCache[position] = entity;
            }
        }

        /// <summary>
        /// Unregisters and uncaches the entity at a cell. A cell with no entry is ignored.
        /// </summary>
        private void RemoveWildEntity(int position) {
            lock (_entityPositionCache) {
                var entity = _entityPositionCache.ContainsKey(position) ? _entityPositionCache[position] : null;
                if (entity != null) {
                    _entityPositionCache.Remove(position);
                    entity.Unregister();
                }
            }
        }

        /// <summary>
        /// Detaches the scene of one route from one cell, hides it and returns it to the pool. An
        /// empty inner dictionary is dropped. When no scene matches the cell and route, nothing
        /// happens.
        /// </summary>
        private void RemoveWildScene(int position, int routeKey) {
            lock (_scenePositionCache) {
                var scenes = _scenePositionCache.ContainsKey(position) ? _scenePositionCache[position] : null;
                var scene = scenes != null && scenes.ContainsKey(routeKey) ? scenes[routeKey] : null;
                if (scene != null) {
                    scenes.Remove(routeKey);
                    if (!scenes.Any()) {
                        _scenePositionCache.Remove(position);
                    }

                    _gameResourceProvider.AnimIconsHolder.RemoveChild(scene, ComponentRemoveMode.Remove);

                    scene.Active = scene.Visible = false;
                    PutWildScene(scene);
                }
            }
        }

        /// <summary>
        /// Each destination is paired with the start at the same index after both lists are sorted
        /// by reel descending, then line ascending. If there are more destinations than starts, the
        /// extra destinations get -1 and an empty route, so only the final entity-creation step
        /// runs for them. If there are fewer destinations, the surplus starts are never used.
        /// </summary>
        private Dictionary<int, List<KeyValuePair<int, string>>> CalculateRoutes(List<int> positions, List<int> previousPositions) {
            // Distinct after sorting keeps the sort order, so the index in each list is the
            // pairing key used below.
            var startPositions = previousPositions.OrderByDescending(p => _reelsEngine.IconAnimationHelper.GetReelIndex(p))
                .ThenBy(p => _reelsEngine.IconAnimationHelper.GetLineIndex(p)).Distinct().ToList();
            var destinationPositions = positions.OrderByDescending(p => _reelsEngine.IconAnimationHelper.GetReelIndex(p))
                .ThenBy(p => _reelsEngine.IconAnimationHelper.GetLineIndex(p)).Distinct().ToList();

            var routes = new Dictionary<int, List<KeyValuePair<int, string>>>();
            // The destination at index k takes the start at index k, or -1 when there are fewer
            // starts. For example, 3 destinations and 2 starts give the third destination -1.
            var startByDestination = destinationPositions.Select(dp => new KeyValuePair<int, int>(dp,
                startPositions.Count > destinationPositions.IndexOf(dp) ? startPositions[destinationPositions.IndexOf(dp)] : -1)).ToList();

            // Each pair is checked against its neighbours in the sorted order, the pair just
            // before and the pair just after.
            foreach (var startByDest in startByDestination) {
                var startByDestIndex = startByDestination.IndexOf(startByDest);
                var checkPositions = new List<KeyValuePair<int, int>>();
                if (startByDestIndex > 0) {
                    checkPositions.Add(startByDestination[startByDestIndex - 1]);
                }

                if (startByDestIndex < startByDestination.Count - 1) {
                    checkPositions.Add(startByDestination[startByDestIndex + 1]);
                }

                var startPosition = startByDest.Value;
                var destinationPosition = startByDest.Key;
                                
                if(startByDest.Value < 0) {
                    routes.Add(destinationPosition, new List<KeyValuePair<int, string>>());
                    continue;
                }

                var startReel = _reelsEngine.IconAnimationHelper.GetReelIndex(startPosition);
                var startLine = _reelsEngine.IconAnimationHelper.GetLineIndex(startPosition);
                var destinationReel = _reelsEngine.IconAnimationHelper.GetReelIndex(destinationPosition);
                var destinationLine = _reelsEngine.IconAnimationHelper.GetLineIndex(destinationPosition);
                // True when a neighbour's start or destination line equals this pair's start or
                // destination line (any of the four combinations). In that case the route moves
                // vertically first, along the start reel.
                var horizontalMovingExist = checkPositions.Any(p => !(_reelsEngine.IconAnimationHelper.GetLineIndex(p.Value) != startLine &&
                    _reelsEngine.IconAnimationHelper.GetLineIndex(p.Value) != destinationLine &&
                    _reelsEngine.IconAnimationHelper.GetLineIndex(p.Key) != startLine) || _reelsEngine.IconAnimationHelper.GetLineIndex(p.Key) == destinationLine);

                var currentReel = startReel;
                var currentLine = startLine;
                routes.Add(destinationPosition, new List<KeyValuePair<int, string>>());
                // Adds one step per reel crossed along currentLine. Each step is keyed by the cell
                // it leaves and uses the right or left state. currentReel is shared with the
                // vertical action, so the order of the two calls sets the path.
                var horizontalMoveAvailable = new Action(() => {
                    while (currentReel < destinationReel) {
                        routes[destinationPosition].Add(new KeyValuePair<int, string>(_reelsEngine.IconAnimationHelper.GetPosition(currentReel, currentLine),
                            _moveRightStateName));
                        currentReel++;
                    }

                    while (currentReel > destinationReel) {
                        routes[destinationPosition].Add(new KeyValuePair<int, string>(_reelsEngine.IconAnimationHelper.GetPosition(currentReel, currentLine),
                            _moveLeftStateName));
                        currentReel--;
                    }
                });
                // Adds one step per line crossed on currentReel, up while the line index is above
                // the destination and down while it is below.
                var horizontalMoveUnavailable = new Action(() => {
                    while (currentLine > destinationLine) {
                        routes[destinationPosition].Add(new KeyValuePair<int, string>(_reelsEngine.IconAnimationHelper.GetPosition(currentReel, currentLine),
                            _moveUpStateName));
                        currentLine--;
                    }

                    while (currentLine < destinationLine) {
                        routes[destinationPosition].Add(new KeyValuePair<int, string>(_reelsEngine.IconAnimationHelper.GetPosition(currentReel, currentLine),
                            _moveDownStateName));
                        currentLine++;
                    }
                });

                if (horizontalMovingExist || startLine > _reelsEngine.ReelConfig.LineCount - 1) {
                    horizontalMoveUnavailable();
                    horizontalMoveAvailable();
                } else {
                    horizontalMoveAvailable();
                    horizontalMoveUnavailable();
                }
            }

            return routes;
        }

        /// <summary>
        /// Snapshot of the cells holding resting wild entities.
        /// </summary>
        private List<int> GetPreviousPositions() {
            lock (_entityPositionCache) {
                return _entityPositionCache.Select(i => i.Key).ToList();
            }
        }

        #endregion

        #region Icon cache

        /// <summary>
        /// Takes the first pooled scene, or loads a new one when the pool is empty. The load may
        /// return null.
        /// </summary>
        private Node GetWildScene() {
            lock (_sceneCache) {
                if (_sceneCache.Any()) {
                    var scene = _sceneCache.First();
                    _sceneCache.Remove(scene);

                    return scene;
                }
            }

            return BuildWildScene();
        }

        /// <summary>
        /// Resets the scene's state machine with the "default" event and marks its transform dirty
        /// before it goes back into the pool.
        /// </summary>
        private void PutWildScene(Node scene) {
            lock (_sceneCache) {
                scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                scene.TransformModel.Dirty |= TransformModel.DirtyFlags.Transform;

                _sceneCache.Add(scene);
            }
        }

        /// <summary>
        /// Loads the feature scene, shows it and gives it the highest possible draw order. A null
        /// load is returned as is.
        /// </summary>
        private Node BuildWildScene() {
            var scene = _contentManager.Load<Node>(_featureSceneName);
            if (scene != null) {
                scene.Active = scene.Visible = true;
                scene.DrawOrder = int.MaxValue;
            }

            return scene;
        }

        #endregion

        #endregion

        #region SlotGameComponent members

        /// <summary>
        /// Disposes and clears the scenes sitting in the pool. Scenes held in _scenePositionCache
        /// are not handled by this method.
        /// </summary>
        protected override void Deinitialize() {
            base.Deinitialize();

            lock (_sceneCache) {
                _sceneCache.ForEach(s => s.Dispose());
                _sceneCache.Clear();
            }
        }

        #endregion
    }
}
