/*
 * Places animated wild scenes on the reels that hold symbols of the special group named by the
 * marker, and moves them from reel to reel as spins go on. When a spin enters Stopping, it reads
 * the current reel set from the response and compares it with the set from the previous step:
 * reels that dropped out lose their scene and reels that joined get one on a placeholder node
 * found by name pattern. Scenes are made visible again as Accelerate begins and hidden after Stop.
 * Idle scenes are pooled per configuration in _sceneCache, and attached ones are tracked per reel
 * in _addedNodeMap; both dictionaries get the same keys in the constructor. Because a background
 * task fills the pool when the matching free spins begin, every pool access takes a lock on
 * _sceneCache.
 */
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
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
using System.Collections.Generic;
using System;
using reelengine.pcl.src.GameComponentsProviders;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class StairsWildProvider : GameComponentProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelsEngine;
        private readonly IHierarchicContentManager _anticipationContentManager;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private IReelSoundModel _reelsSoundModel;

        private readonly Index _drawableIndex;

        private readonly List<StairsWildAnticipationConfiguration> _anticipationConfigs;
        private readonly string _marker;
        private readonly string _soundName;
        private readonly bool _useAnimationOnEndFreeSpins;
        private readonly int _substituteOnEndFreeSpinswildIconId;
        private IEnumerable<int?> _featureReelIndex;
        /// <summary>
        /// Reel indexes handled in the last step, either by a spin or by Recovery; removals and
        /// additions are worked out as differences against this list.
        /// </summary>
        private List<int> _previousStepIndexes = new List<int>();
        /// <summary>
        /// Set at the end of the first Recovery call, even when no marked reels were found, so
        /// Recovery does its work only once.
        /// </summary>
        private bool _recovered;
        /// <summary>
        /// Pool of detached, ready-to-use scenes for each configuration. Keys are fixed in the
        /// constructor, so a configuration that is not in _anticipationConfigs makes the indexer
        /// throw.
        /// </summary>
        private readonly Dictionary<StairsWildAnticipationConfiguration, List<Node>> _sceneCache = new Dictionary<StairsWildAnticipationConfiguration, List<Node>>();
        /// <summary>
        /// Scenes currently attached, per configuration, keyed by reel index. The key equal to
        /// ReelCount holds the extra go-out scene, which sits on the last reel's placeholder.
        /// </summary>
        private readonly Dictionary<StairsWildAnticipationConfiguration, Dictionary<int, Node>> _addedNodeMap = new Dictionary<StairsWildAnticipationConfiguration, Dictionary<int, Node>>();
        /// <summary>
        /// Falls back to a new empty list when the field is null, so callers never get null.
        /// </summary>
        public IEnumerable<int?> FeatureReelIndex { get { return _featureReelIndex ?? new List<int?>(); } }

        public StairsWildProvider(ServiceContainer container, string marker, string freeSpinMarker, IHierarchicContentManager anticipationContentManager,
            string soundName, List<StairsWildAnticipationConfiguration> anticipationConfigs = null, bool useAnimationOnEndFreeSpins = true, int substituteOnEndFreeSpinswildIconId = 2,
            int loadScenesDelay = 400) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            _anticipationContentManager = anticipationContentManager;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _marker = marker;
            _soundName = soundName;
            _anticipationConfigs = anticipationConfigs ?? new List<StairsWildAnticipationConfiguration>();
            _useAnimationOnEndFreeSpins = useAnimationOnEndFreeSpins;
            _substituteOnEndFreeSpinswildIconId = substituteOnEndFreeSpinswildIconId;

            //Preloading animations for performance
            _gameStateMachine.BeginFreeSpinsPopup.Entered += () =>
            {
                // The pool is filled ahead of time only when the free spins group that is starting
                // carries freeSpinMarker.
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Marker == freeSpinMarker)
                {
                    // Runs on a thread pool thread after loadScenesDelay milliseconds (400 by
                    // default). This is why CreateWildScenes, GetWildScene and PutWildScene lock
                    // the pool.
                    Task.Run(async () =>
                    {
                        await Task.Delay(loadScenesDelay);
                        CreateWildScenes();
                    });
                }
            };

            // Recovery runs whenever Init is entering, but the _recovered flag limits it to one
            // real pass.
            _gameStateMachine.Init.Entering += Recovery;

            // The reel change runs in parallel with the existing Stopping enter action instead of
            // replacing it. ChangeWildReelAction is handed to LazyAction as a factory and is not
            // called here.
            _gameStateMachine.Stopping.EnterAction = new ParallelAction
            (
                new LazyAction(ChangeWildReelAction),
                _gameStateMachine.Stopping.EnterAction
            );

            // Sequenced ahead of the original Accelerate action, so the scenes hidden after the
            // last Stop are enabled before that action starts.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction
            (
                new LazyAction(ReplaceIconsWithWildSceneAction),
                _gameStateMachine.Accelerate.EnterAction
            );

            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                // Cleanup happens only if the current response still has marked positions.
                // Otherwise the attached scenes and the pool are left as they are.
                if (GetCurrentFeatureReelIndex().Any())
                {
                    _featureReelIndex = null;
                    _previousStepIndexes.Clear();
                    // RemoveAllScenes puts the attached scenes back into the pool first, so the
                    // disposal below also covers them. The go-out scene it pulls is already out of
                    // the pool and survives until its own animation removes it.
                    RemoveAllScenes();
                    _sceneCache.ForEach(scenes => scenes.Value.ForEach(scene => scene.Dispose()));
                    _sceneCache.ForEach(scenes => scenes.Value.Clear());
                }
            };

            _gameStateMachine.ImmediatelyStop.Entered += StopAllAnimations;
            _gameStateMachine.Stop.Exited += HideWildScenes;

            // Makes sure both dictionaries have an entry for every configuration before any
            // handler indexes them.
            foreach (var configuration in _anticipationConfigs)
            {
                _addedNodeMap[configuration] = new Dictionary<int, Node>();
                _sceneCache[configuration] = new List<Node>();
            }
        }

        /// <summary>
        /// Builds the reel-change action for one spin. Example: previous {1,2} and current {2,3}
        /// remove the scene on reel 1 and add one on reel 3; with Repeat behavior, reel 2 is also
        /// replayed. When the response has no marked reels, an empty action is returned and
        /// _previousStepIndexes stays unchanged.
        /// </summary>
        protected virtual AbstractAction ChangeWildReelAction()
        {
            var reelIndexes = GetCurrentFeatureReelIndex();

            if (reelIndexes.Any())
            {
                var removeActions = new List<AbstractAction>();
                var switchActions = new List<AbstractAction>();

                // Если были предыдущие индексы, их необходимо освободить
                if (_previousStepIndexes.Count > 0)
                {
                    foreach (var configuration in _anticipationConfigs)
                    {
                        removeActions.Add(configuration.ShowRemoveAnimation ? GetRemoveAnimationAction(configuration, reelIndexes) : GetRemoveSceneAction(configuration, reelIndexes));
                    }
                }

                foreach (var configuration in _anticipationConfigs)
                {
                    switchActions.Add(GetSwitchWildReelAction(configuration, reelIndexes));
                }

                // Must come after both loops. The remove and switch builders, and the go-out
                // check, enumerate the old _previousStepIndexes while they build their actions.
                _previousStepIndexes = reelIndexes;

                // Stopping the sound instance and then playing it again restarts the sound from
                // the beginning each spin, even if it is still playing.
                var instance = _reelsSoundModel.GetSoundInstance(_soundName);

                var playSoundAction = new SequenceAction
                (
                    new StopSoundAction(instance),
                    new PlaySoundAction(instance)
                );

                return new ParallelAction
                (
                     new ParallelAction(removeActions),
                     new ParallelAction(switchActions),
                     playSoundAction
                 );
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Removes scenes from reels that were in the previous step but are not in the current one,
        /// by playing each scene's remove state. A reel with no recorded scene adds no action.
        /// </summary>
        protected virtual AbstractAction GetRemoveAnimationAction(StairsWildAnticipationConfiguration configuration, List<int> reelIndexesForProcess)
        {
            var removeIndexes = _previousStepIndexes.Except(reelIndexesForProcess);

            if (!removeIndexes.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            foreach (var reel in removeIndexes)
            {
                _addedNodeMap[configuration].TryGetValue(reel, out var scene);

                if (scene != null)
                {
                    // The state id comes from RemoveStatePattern formatted with the reel index.
                    // For example, a pattern with {0} and reel 3 produces the id for reel 3.
                    var state = scene.StateMachine.FindStateById(string.Format(configuration.RemoveStatePattern, reel));
                    // The removal step follows the state's own enter action, so the scene
                    // goes back to the pool only after the remove animation has run; the combined
                    // action is what gets returned for this spin.
                    var removeAction = new SequenceAction(state.EnterAction, new FuncIntervalAction(() =>
                    {
                        _addedNodeMap[configuration].Remove(reel);

                        if (scene.Parent != null)
                        {
                            scene.Parent.RemoveChild(scene);
                        }

                        PutWildScene(configuration, scene);
                    }, true));
                    actions.Add(removeAction);
                }
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Same selection of dropped reels as GetRemoveAnimationAction, but each scene is detached
        /// and pooled at once, with no animation.
        /// </summary>
        protected virtual AbstractAction GetRemoveSceneAction(StairsWildAnticipationConfiguration configuration, List<int> reelIndexesForProcess)
        {
            var removeIndexes = _previousStepIndexes.Except(reelIndexesForProcess);

            if (!removeIndexes.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            foreach (var reel in removeIndexes)
            {
                _addedNodeMap[configuration].TryGetValue(reel, out var scene);

                if (scene != null)
                {
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _addedNodeMap[configuration].Remove(reel);

                        if (scene.Parent != null)
                        {
                            scene.Parent.RemoveChild(scene);
                        }

                        PutWildScene(configuration, scene);
                    }, true));
                }
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// With Repeat, every current reel gets the placeholder animation again; with any other
        /// behavior, only reels new since the previous step do. The lookup and pooling run when the
        /// action executes, not when it is built.
        /// </summary>
        protected virtual AbstractAction GetSwitchWildReelAction(StairsWildAnticipationConfiguration configuration, List<int> currentReelIndexes)
        {
            var actions = new List<AbstractAction>();
            foreach (var reel in configuration.SwitchBehavior == WildReelSwitchBehavior.Repeat
                ? currentReelIndexes
                : currentReelIndexes.Except(_previousStepIndexes))
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    _addedNodeMap[configuration].TryGetValue(reel, out var preparedScene);

                    // A scene already attached to this reel is reused; otherwise one is taken from
                    // the pool, or built if the pool is empty.
                    var scene = preparedScene ?? GetWildScene(configuration);
                    var placeholderName = string.Format(configuration.PlaceholderPattern, reel);
                    var placeholder = _gameResourceProvider.SlotNode.FindById<Node>(placeholderName);

                    // If either the scene or the placeholder is missing, nothing is attached or
                    // recorded for this reel.
                    if (scene != null && placeholder != null)
                    {
                        _addedNodeMap[configuration][reel] = scene;

                        // Detaching first lets a reused scene move under the placeholder without
                        // having two parents.
                        if (scene.Parent != null)
                        {
                            scene.Parent.RemoveChild(scene);
                        }

                        placeholder.AddChild(scene);

                        // "default" is the same event PutWildScene sends when pooling, and it is
                        // sent before the reel-specific animation event.
                        scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        scene.StateMachine.SendEvent(new ParamEvent<string>(configuration.GetPlaceholderAnimation(reel)));
                    }
                }, true));
            }

            // When the previous step included the last reel, an extra scene is added. Example:
            // with 5 reels and reel 4 in the previous step, it is stored under key 5, attached to
            // placeholder 4, and plays GetPlaceholderAnimation(5).
            if (configuration.AddGoOutAnimationToLastReel && _previousStepIndexes.Contains((int)_reelsEngine.ReelConfig.ReelCount - 1))
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    _addedNodeMap[configuration].TryGetValue((int)_reelsEngine.ReelConfig.ReelCount, out var preparedScene);

                    var scene = preparedScene ?? GetWildScene(configuration);
                    var placeholderName = string.Format(configuration.PlaceholderPattern, _reelsEngine.ReelConfig.ReelCount - 1);
                    var placeholder = _gameResourceProvider.SlotNode.FindById<Node>(placeholderName);

                    if (scene != null && placeholder != null)
                    {
                        _addedNodeMap[configuration][(int)_reelsEngine.ReelConfig.ReelCount] = scene;

                        if (scene.Parent != null)
                        {
                            scene.Parent.RemoveChild(scene);
                        }

                        placeholder.AddChild(scene);

                        scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        scene.StateMachine.SendEvent(new ParamEvent<string>(configuration.GetPlaceholderAnimation((int)_reelsEngine.ReelConfig.ReelCount)));
                    }
                }, true));
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Runs on ImmediatelyStop. It sends each attached scene the idle state formatted with its
        /// map key, so the go-out entry uses ReelCount as the index.
        /// </summary>
        private void StopAllAnimations()
        {
            _addedNodeMap.ForEach(nodes => nodes.Value.ForEach(node =>
            {
                var idleState = string.Format(nodes.Key.IdleStatePattern, node.Key);
                node.Value.StateMachine.SendEvent(new ParamEvent<string>(idleState));
            }));
        }

        /// <summary>
        /// Hides scenes after Stop without detaching them. ReplaceIconsWithWildSceneAction turns
        /// them back on when the next Accelerate starts.
        /// </summary>
        private void HideWildScenes()
        {
            _addedNodeMap.ForEach(nodes => nodes.Value.ForEach(node =>
            {
                node.Value.Visible = false;
                node.Value.Active = false;
            }));
        }

        /// <summary>
        /// Detaches all attached scenes into the pool and clears the maps. If
        /// _useAnimationOnEndFreeSpins is set, it then plays one closing animation per
        /// configuration on the last reel.
        /// </summary>
        private void RemoveAllScenes()
        {
            foreach (var configuration in _anticipationConfigs)
            {
                _addedNodeMap[configuration].ForEach(map =>
                {
                    // Only scenes that still have a parent go back to the pool. The map is cleared
                    // either way.
                    if (map.Value.Parent != null)
                    {
                        map.Value.Parent.RemoveChild(map.Value);
                        PutWildScene(configuration, map.Value);
                    }
                });

                _addedNodeMap[configuration].Clear();
            }

            if (_useAnimationOnEndFreeSpins)
            {
                foreach (var configuration in _anticipationConfigs)
                {
                    string state = null;
                    // The remove state for the last reel wins; the go-out animation (index
                    // ReelCount) is used only when ShowRemoveAnimation is off.
                    if (configuration.ShowRemoveAnimation)
                    {
                        state = string.Format(configuration.RemoveStatePattern, (int)_reelsEngine.ReelConfig.ReelCount - 1);
                    }
                    else if (configuration.AddGoOutAnimationToLastReel)
                    {
                        state = configuration.GetPlaceholderAnimation((int)_reelsEngine.ReelConfig.ReelCount);
                    }

                    if (state != null)
                    {
                        var index = _reelsEngine.ReelConfig.ReelCount - 1;
                        var placeholderName = string.Format(configuration.PlaceholderPattern, index);
                        var placeholder = _gameResourceProvider.SlotNode.FindById<Node>(placeholderName);
                        var scene = GetWildScene(configuration);
                        if (scene != null && placeholder != null)
                        {
                            var goOutEnterState = scene.StateMachine.FindStateById(state);
                            if (goOutEnterState != null)
                            {
                                placeholder.AddChild(scene);
                                // The state's enter action is extended so the scene removes itself
                                // from the placeholder, with Deinitialize, once the closing
                                // animation ends.
                                goOutEnterState.EnterAction =
                                    new SequenceAction(goOutEnterState.EnterAction, new FuncIntervalAction(() => { placeholder.RemoveChild(scene, ComponentRemoveMode.Deinitialize); }, true));
                                scene.StateMachine.SendEvent(new ParamEvent<string>(state));

                                // For each line index from 0 to LineCount - 1, the stopped
                                // entities on the last reel get their drawable index set to
                                // _substituteOnEndFreeSpinswildIconId (2 by default).
                                for (var i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
                                {
                                    var entities = _reelsEngine.GetStopedEntities((int)_reelsEngine.ReelConfig.ReelCount - 1, i, true);
                                    entities.ForEach(e => e.Set(_drawableIndex, _substituteOnEndFreeSpinswildIconId));
                                }
                            }
                            else
                            {
                                // A scene whose state machine has no matching state is disposed
                                // instead of being attached.
                                scene.Dispose();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds an action that, when it runs, sets every attached scene active and visible.
        /// </summary>
        private AbstractAction ReplaceIconsWithWildSceneAction()
        {
            return new FuncIntervalAction(() =>
            {
                _addedNodeMap.ForEach(nodes => nodes.Value.ForEach(node =>
                {
                    node.Value.Active = true;
                    node.Value.Visible = true;
                }));
            }, true);
        }

        /// <summary>
        /// Maps the positions of the first special group whose Type equals the marker to reel
        /// indexes, skipping null positions and keeping only the first occurrence of each reel.
        /// Example: positions on reels 2, 2, 3 give [2, 3]. With no matching group, the result is
        /// an empty list.
        /// </summary>
        private List<int> GetCurrentFeatureReelIndex()
        {
            var specialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == _marker);

            var positions = specialGroup?.Positions.ToList();

            var reelsIndex = new List<int>();
            if (positions != null)
            {
                foreach (var symbolPosition in positions)
                {
                    if (symbolPosition == null)
                    {
                        continue;
                    }

                    var reelIndex = _reelsEngine.GetReelByPosition(symbolPosition.Value);
                    if (!reelsIndex.Contains(reelIndex))
                    {
                        reelsIndex.Add(reelIndex);
                    }
                }
            }

            return reelsIndex;
        }

        // Метод устанавливает поведение для сцен если игру запускать в ранее созданном состоянии
        private void Recovery()
        {
            if (_recovered)
            {
                return;
            }

            // Here the pool is filled on the calling thread, not with the delayed task used for
            // the free spins popup.
            var reelIndexes = GetCurrentFeatureReelIndex();

            if (reelIndexes.Any())
            {
                CreateWildScenes();
            }

            foreach (var reelIndex in reelIndexes)
            {
                foreach (var configuration in _anticipationConfigs)
                {
                    var placeholderName = string.Format(configuration.PlaceholderPattern, reelIndex);
                    var placeholder = _gameResourceProvider.SlotNode.FindById<Node>(placeholderName);
                    var scene = GetWildScene(configuration);

                    if (placeholder != null && scene != null)
                    {
                        _addedNodeMap[configuration][reelIndex] = scene;

                        placeholder.AddChild(scene);

                        // Restored scenes go straight to their reel's idle state, with no entry
                        // animation.
                        scene.StateMachine.SendEvent(new ParamEvent<string>(string.Format(configuration.IdleStatePattern, reelIndex)));
                    }
                }
            }

            // Recording the restored reels lets the first spin after recovery remove or keep these
            // scenes correctly.
            _previousStepIndexes = reelIndexes;
            _recovered = true;
        }

        /// <summary>
        /// Tops up each configuration's pool to ScenePoolSize. Example: a size of 6 with 2 cached
        /// scenes builds 4 more, and a pool already at or above its size gets none. Scenes built
        /// here are initialized before pooling.
        /// </summary>
        private void CreateWildScenes()
        {
            lock (_sceneCache)
            {
                foreach (var scenes in _sceneCache)
                {
                    var desiredPoolSize = scenes.Key.ScenePoolSize;
                    var poolSize = desiredPoolSize - scenes.Value.Count;
                    for (var i = 0; i < poolSize; i++)
                    {
                        var scene = BuildWildScene(scenes.Key);
                        scene.Initialize();
                        scenes.Value.Add(scene);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the first pooled scene under the lock. When the pool is empty, it builds a new
        /// scene outside the lock, which is not initialized here and can be null if loading fails.
        /// </summary>
        private Node GetWildScene(StairsWildAnticipationConfiguration configuration)
        {
            lock (_sceneCache)
            {
                var cache = _sceneCache[configuration];
                if (cache.Any())
                {
                    var scene = cache.First();
                    cache.Remove(scene);
                    return scene;
                }
            }

            return BuildWildScene(configuration);
        }

        /// <summary>
        /// Resets the scene with the "default" event and flags its transform dirty, so it is
        /// recalculated under whatever parent it gets next.
        /// </summary>
        private void PutWildScene(StairsWildAnticipationConfiguration configuration, Node scene)
        {
            lock (_sceneCache)
            {
                var cache = _sceneCache[configuration];
                scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                scene.TransformModel.Dirty |= TransformModel.DirtyFlags.Transform;
                cache.Add(scene);
            }
        }

        /// <summary>
        /// Loads the scene from the configuration's ScenePattern, then makes it active and visible
        /// and gives it the highest draw order value an int allows.
        /// </summary>
        private Node BuildWildScene(StairsWildAnticipationConfiguration configuration)
        {
            var scenePath = configuration.ScenePattern;

            var scene = _anticipationContentManager.Load<Node>(scenePath);

            if (scene != null)
            {
                scene.Active = scene.Visible = true;
                scene.DrawOrder = Int32.MaxValue;
            }

            return scene;
        }

        /// <summary>
        /// Disposes and forgets only the pooled scenes. Scenes still attached through _addedNodeMap
        /// are not touched here.
        /// </summary>
        protected override void Deinitialize()
        {
            _sceneCache.ForEach(scenes => scenes.Value.ForEach(scene => scene.Dispose()));
            _sceneCache.Clear();
        }
    }
}
