/*
 * Plays an accordion wild feature when the reels stop. At construction it loads a wild scene into
 * the game node, appends a lazily built wild action to the stop state's enter action, and
 * registers entity systems. At stop, it reads the response's special symbol groups whose type
 * equals the marker and finds the reels they touch. For each reel it waits for a listener event
 * named after that reel, then plays a pooled substitute scene over that reel's positions and
 * reveals new substitute entities. Substitute scenes are reused through a lock-guarded cache and
 * disposed on deinitialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

using Index = Pulse.Entities.Index;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public class AccordionWildAnimationProvider : GameComponentProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly ReelsSlotGameParams _reelsSlotGameParams;
        private readonly IHierarchicContentManager _slotContentManager;
        private readonly IReelSoundModel _reelsSoundModel;

        private readonly Node _wildScene;
        private readonly IResourceEntityListener _listener;
        /// <summary>
        /// Resolved once so every entity's Vector2D position can be read by component index rather
        /// than by name.
        /// </summary>
        private readonly Index _positionIndex;
        private readonly List<SubstituteIconItem> _substituteSymbols;
        /// <summary>
        /// Pool of substitute scenes that are not currently shown. Every access except Deinitialize
        /// takes a lock on it.
        /// </summary>
        private readonly List<Node> _sceneCache = new List<Node>();
        /// <summary>
        /// Matches a substitute item by symbol id only; the third argument, the group's position
        /// count, is ignored.
        /// </summary>
        private readonly Func<SubstituteIconItem, int?, int, bool> _searchIconRule;
        private readonly Node _animIconHolder;

        private readonly string _marker;
        private readonly string _eventIdPattern;
        /// <summary>
        /// When true, substitution always uses the stopped entities at the reel and row rather than
        /// the entities animated at the position.
        /// </summary>
        private readonly bool _allowPartialSubstitution;
        private readonly bool _takeFirstSubstituteIconIfNull;
        private readonly string _substituteSceneName;
        private readonly string _substituteStateName;
        private readonly string _substituteSoundName;
        private readonly string _featureSoundName;

        public AccordionWildAnimationProvider(ServiceContainer container, string marker, string wildSceneName,
            string listenerId, string eventIdPattern, List<SubstituteIconItem> substituteSymbols,
            bool allowPartialSubstitution, bool takeFirstSubstituteIconIfNull, string substituteSceneName,
            string featureSoundName, string substituteSoundName, string substituteStateName = "anim")
            : base(container)
        {
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _positionIndex = _reelsEngine.EntityEngine.GetComponentIndex("Position");
            var slotGame = Container.GetService<ISlotGame>();
            _reelsSlotGameParams = slotGame.GameParams as ReelsSlotGameParams;
            _animIconHolder = container.GetService<IGameResourcesProvider>().AnimIconsHolder;

            var contentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _slotContentManager = contentManagerProvider.GetSlotContentManager();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _wildScene = contentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManager, wildSceneName);

            _marker = marker;
            _eventIdPattern = eventIdPattern;
            _substituteSymbols = substituteSymbols;
            _substituteSceneName = substituteSceneName;
            _substituteStateName = substituteStateName;
            _substituteSoundName = substituteSoundName;
            _searchIconRule = (item, symbolId, lineIndex) => item.SymbolId == symbolId;
            _allowPartialSubstitution = allowPartialSubstitution;
            _takeFirstSubstituteIconIfNull = takeFirstSubstituteIconIfNull;
            _featureSoundName = featureSoundName;

            // Listener, stop hook and systems are set up only when the wild scene loaded;
            // otherwise the provider adds no behaviour.
            if (_wildScene != null)
            {
                _wildScene.Visible = _wildScene.Active = true;
                _wildScene.DrawOrder = 600;
                slotGame.GameNode.FindById("contestMovingNode").AddChild(_wildScene);

                var node = _wildScene.FindById(listenerId);
                _listener = new NodeListenerWrapper(node);

                // Keeps any existing enter action, using an empty one if there is none, and runs
                // the wild action after it. The builder is passed instead of its result, so it
                // reads the response of the spin being stopped rather than one from construction
                // time.
                _gameStateMachine.Stop.EnterAction =
                    new SequenceAction(_gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0),
                        new LazyAction(BuildWildAction));

                CreateSystems();
            }
        }

        private AbstractAction BuildWildAction()
        {
            // Deferred query over the response; it is enumerated again wherever symbolGroups is
            // used, including inside BuildSubstituteIconAction.
            var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(p => p.Type == _marker);
            var positions = symbolGroups != null && symbolGroups.Any()
                ? symbolGroups.SelectMany(s => s.Positions).ToList()
                : null;
            // A null position list gives an empty reel list, so spins without matching groups get
            // a zero-length action.
            var reelIndexes = GetReelIndexes(positions);
            if (reelIndexes.Count == 0)
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();
            // Each reel gets its own completion source, completed when the listener reports the
            // pattern formatted with the reel index. For example, a pattern "reel_{0}" and reel 2
            // would wait for "reel_2".
            foreach (var reel in reelIndexes)
            {
                var waitEventTaskSource = new TaskCompletionSource<object>();
                // TrySetResult makes repeated events for the same reel harmless after the first.
                Action complete = () => { waitEventTaskSource.TrySetResult(null); };
                Action<string> onListenerEvent = param =>
                {
                    if (param == string.Format(_eventIdPattern, reel))
                        complete();
                };
                // Subscribed while the action is built, so an event raised before this reel's
                // sequence starts still completes the task. The last step of the sequence
                // unsubscribes it.
                _listener.EventProcessed += onListenerEvent;

                actions.Add(new SequenceAction(
                    new AwaitableAction(waitEventTaskSource.Task),
                    BuildSubstituteIconAction(symbolGroups, reel),
                    new FuncIntervalAction(() => _listener.EventProcessed -= onListenerEvent)
                ));
            }

            var sound = _reelsSoundModel.GetSoundInstance(_featureSoundName);
            // Resets the wild scene to "default" and then "step_0", restarts the feature sound,
            // and runs all reels in parallel. Each reel still waits for its own event.
            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _wildScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _wildScene.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
                }
                ),
                new StopSoundAction(sound),
                new PlaySoundAction(sound),
                new ParallelAction(actions)
            );
        }

        /// <summary>
        /// Builds the substitution for one reel, with one branch for each symbol group. Returns an
        /// empty action when there are no groups.
        /// </summary>
        private AbstractAction BuildSubstituteIconAction(IEnumerable<SpecialSymbolGroup> symbolGroups, int reel)
        {
            if (symbolGroups == null)
                return new EmptyIntervalAction(0);

            var seq = new List<AbstractAction>();
            foreach (var symbolGroup in symbolGroups)
            {
                var parallel = new List<AbstractAction>();
                // Positions are flat indexes with ReelCount columns, so modulo gives the reel and
                // division gives the row. For example, with 5 reels, position 12 is reel 2, row 2.
                // Null positions fail the lifted comparison, so GetValueOrDefault never meets a
                // null here.
                var myPositions = symbolGroup.Positions
                    .Where(p => p % (int)_reelsEngine.ReelConfig.ReelCount == reel)
                    .Select(p => p.GetValueOrDefault()).ToList();
                if (myPositions.Count > 0)
                {
                    // One scene is taken from the pool for each group that has positions on this
                    // reel.
                    var wildScene = GetWildScene();

                    // The scene is placed at the first stopped entity in the row of the smallest
                    // position on this reel, the topmost one.
                    var wildEntityPosition = _reelsEngine.GetStopedEntities(reel,
                            (int) (myPositions.Min() / _reelsEngine.ReelConfig.ReelCount)).FirstOrDefault()
                        .Get<Vector2D>(_positionIndex);
                    wildScene.TransformModel.Position = wildEntityPosition;

                    var startWildAnimAction = new FuncIntervalAction(() => _animIconHolder.AddChild(wildScene));
                    AbstractAction wildActionSequence = null;
                    // The animation phase lasts as long as the named state's enter action. Without
                    // that state, the phase is skipped and only the show step runs.
                    var state = wildScene.StateMachine.FindStateById(_substituteStateName);
                    if (state != null)
                    {
                        var wildDuration = (state.EnterAction as AbstractIntervalAction).Duration;
                        var sound = _reelsSoundModel.GetSoundInstance(_substituteSoundName);
                        wildActionSequence = new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                wildScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                wildScene.StateMachine.SendEvent(
                                    new ParamEvent<string>(_substituteStateName));
                                sound.Stop(string.Empty);
                                sound.Play(string.Empty);
                            }),
                            new EmptyIntervalAction(wildDuration)
                        );
                    }

                    // Detaches the scene and returns it to the pool so later stops reuse it
                    // instead of loading again.
                    var endWildAnimAction = new FuncIntervalAction(() =>
                    {
                        _animIconHolder.RemoveChild(wildScene, ComponentRemoveMode.Remove);
                        PutWildScene(wildScene);
                    });

                    var showAction = new List<AbstractAction>();
                    var hideAction = new List<AbstractAction>();
                    // The index i is the position's order within this reel; it offsets the draw id
                    // below.
                    for (var i = 0; i < myPositions.Count; i++)
                    {
                        var position = (int?)myPositions[i];
                        
                        var index = (int) (position / _reelsEngine.ReelConfig.ReelCount);
                        var drawId = _reelsEngine.IconAnimationHelper.GetDrawIndexes(position.GetValueOrDefault())
                            .FirstOrDefault();

                        // If nothing matches and the fallback flag is set, the first configured
                        // substitute is used. Otherwise the position is skipped when no item
                        // matches.
                        var substItem = _substituteSymbols.FirstOrDefault(x =>
                            _searchIconRule(x, symbolGroup.SymbolId, symbolGroup.Positions.Count()));
                        if (_takeFirstSubstituteIconIfNull)
                            substItem = substItem ?? _substituteSymbols.First();

                        if (substItem != null)
                        {
                            var substIcon = substItem.IconDescr;
                            var targetLength = substIcon.Length;

                            // drawId / 100 gives the icon index of the drawn icon, used to find
                            // its long-icon length. Icons without a long entry count as length 1.
                            var substLong = _reelsSlotGameParams.LongIcons.FirstOrDefault(p =>
                                p.IconIndex == drawId / 100);
                            var targetLongLength = substLong?.Length ?? 1;

                            // If the stopped icon is not longer than the substitute and partial
                            // substitution is off, the entities animated at the position are used.
                            // Otherwise the stopped entities at this reel and row are used.
                            var allEntities = targetLongLength <= targetLength && !_allowPartialSubstitution
                                ? _reelsEngine.IconAnimationHelper.GetEntities(position.GetValueOrDefault())
                                : _reelsEngine.GetStopedEntities(reel, index);

                            var hiddedEntity =
                                _reelsEngine.IconAnimationHelper.GetEntities(position.GetValueOrDefault())
                                    .FirstOrDefault();
                            var currentPosition = allEntities.FirstOrDefault().Get<Vector2D>(_positionIndex);

                            // A stopped icon longer than the substitute gets the same index at
                            // every position. Otherwise positions take successive segments, so
                            // IconIndex 40 over three positions gives 40, 41 and 42.
                            drawId = targetLongLength > targetLength
                                ? substIcon.IconIndex
                                : substIcon.IconIndex + i;

                            // Tagged with the group's type, which equals the marker, so the
                            // marker-keyed cache and removal systems handle these entities.
                            var newEntity = _reelsEngine.CreateEntity(reel, index,
                                drawId,
                                new[] {symbolGroup.Type});

                            newEntity.AddComponent("Position", currentPosition);
                            // Registered hidden, so the substitute stays invisible until the show
                            // step of the sequence.
                            newEntity.AddComponent("Visible", false);
                            newEntity.Register();

                            showAction.Add(new FuncIntervalAction(() =>
                                newEntity.AddComponent("Visible", true)));
                            hideAction.Add(new FuncIntervalAction(() =>
                                hiddedEntity.AddComponent("Visible", false)));
                        }
                    }

                    // Per group: attach the scene, play its animation, reveal all new entities at
                    // once, then detach and pool the scene.
                    parallel.Add(new SequenceAction(
                        startWildAnimAction,
                        wildActionSequence ?? new EmptyIntervalAction(0),
                        new ParallelAction(showAction),
                        endWildAnimAction
                    ));
                }

                seq.Add(new ParallelAction(parallel));
            }

            return new ParallelAction(seq);
        }
        
        /// <summary>
        /// Update orders fix the run order: substitution at 100, marker cache replacement at 501,
        /// then removal and visibility restore at 601.
        /// </summary>
        private void CreateSystems()
        {
            var substituteIconSystem = new SubstituteIconSystem(_reelsEngine.EntityEngine);
            substituteIconSystem.UpdateOrder = 100;
            substituteIconSystem.Register();

            var updateWildEntityCacheSystem = new UpdateEntityCacheSystem(_reelsEngine.EntityEngine,
                _reelsEngine.EntityCacheHolder,
                new[] {_reelsEngine.EntityEngine.GetComponentIndex(_marker)},
                UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace);
            updateWildEntityCacheSystem.UpdateOrder = 501;
            updateWildEntityCacheSystem.Register();

            var entityRemovalSystem = new EntityRemovalSystem(_reelsEngine.EntityEngine, _reelsEngine.InternalConfig,
                _marker);
            entityRemovalSystem.UpdateOrder = 601;
            entityRemovalSystem.Register();

            var visibilityRestoreSystem = new VisibilityRestoreSystem(_reelsEngine.EntityEngine,
                _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            visibilityRestoreSystem.UpdateOrder = 601;
            visibilityRestoreSystem.Register();
        }

        /// <summary>
        /// Collects distinct reels in first-seen order, skipping null positions. Returns an empty
        /// list when positions is null.
        /// </summary>
        private List<int> GetReelIndexes(IEnumerable<int?> positions)
        {
            var reelIndexes = new List<int>();
            if (positions != null)
            {
                foreach (var position in positions)
                {
                    if (position != null)
                    {
                        var reel = _reelsEngine.GetReelByPosition(position.Value);
                        if (!reelIndexes.Contains(reel))
                            reelIndexes.Add(reel);
                    }
                }
            }

            return reelIndexes;
        }

        /// <summary>
        /// Reuses a pooled scene when one exists; otherwise loads a new one, which may be null if
        /// loading fails.
        /// </summary>
        private Node GetWildScene()
        {
            lock (_sceneCache)
            {
                if (_sceneCache.Any())
                {
                    var scene = _sceneCache.First();
                    _sceneCache.Remove(scene);
                    return scene;
                }

            }

            return BuildWildScene();
        }

        private void PutWildScene(Node scene)
        {
            lock (_sceneCache)
            {
                // Resets the state machine and flags the transform dirty so the position set on
                // the next use is recalculated.
                scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                scene.TransformModel.Dirty = (byte)(scene.TransformModel.Dirty|TransformModel.DirtyFlags.Transform);
                _sceneCache.Add(scene);
            }
        }

        private Node BuildWildScene()
        {
            var wildScene = _slotContentManager.Load<Node>(_substituteSceneName);

            if (wildScene != null)
            {
                wildScene.Active = wildScene.Visible = true;
                // Maximum draw order keeps the substitute scene above other children of the anim
                // icon holder.
                wildScene.DrawOrder = int.MaxValue;
            }

            return wildScene;
        }

        /// <summary>
        /// Disposes only the scenes held in the pool; a scene attached to the holder at this point
        /// is not in the cache.
        /// </summary>
        protected override void Deinitialize()
        {
            _sceneCache.ForEach(scene => scene.Dispose());
            _sceneCache.Clear();
        }
    }
}
