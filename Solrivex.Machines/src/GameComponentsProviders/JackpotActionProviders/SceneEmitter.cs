/*
 * Spawns a timed burst of pooled scene nodes that fly from an emitter node to destination nodes
 * under the game root. Update stores the emit node, the destinations, the per-destination
 * follow-ups and the timings. EmitAction wraps BuildEmitAction in a LazyAction, so the burst is
 * built from whatever Update last stored. Each emitted scene is taken from _featureSceneCache or
 * made by the factory, animated, and put back into the cache when its sequence ends. Dispose
 * releases only the scenes resting in the cache.
 */
using Pulse;
using System;
using System.Linq;
using ReelEngine.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using System.Collections.Generic;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.JackpotActionProviders
{
    public class SceneEmitter : IDisposable
    {
        protected readonly IGameResourcesProvider _gameResourceProvider;
        
        /// <summary>
        /// Game node that emitted scenes are attached to; all positions used here are relative to
        /// its world position.
        /// </summary>
        private readonly Node _root;

        private readonly Vector2D _emitPosition;        
        private Node _emitNode;

        private readonly List<Vector2D> _destinationPositions;
        private List<Node> _destinationNodes;
        /// <summary>
        /// When non-null it is indexed by every destination node without a key check, so it needs
        /// an entry for each one, and the same action instance is reused for every scene sent to
        /// that destination.
        /// </summary>
        private Dictionary<Node, AbstractAction> _afterMoveActions;
        /// <summary>
        /// Optional state name sent to a scene once it reaches its destination; destinations
        /// without a key get no event.
        /// </summary>
        private Dictionary<Node, string> _afterMoveStates;

        private string _featureStateControlName;

        private readonly double _freqency;
        private int _emitCount;
        private int _emitionTime;
        
        private int _sceneFlyDuration;
        private int _sceneLifeDuration;

        /// <summary>
        /// Factory called only when the cache has no scene to reuse.
        /// </summary>
        private readonly Func<Node> _createFeatureScene;
        
        private AbstractAction _beforeFlyAction;
        /// <summary>
        /// Pool of detached scenes ready for reuse, guarded by locking on the list itself.
        /// </summary>
        private readonly List<Node> _featureSceneCache;

        /// <summary>
        /// Each read returns a new LazyAction, and Update must have been called before it is built,
        /// since the build reads the stored fields.
        /// </summary>
        public AbstractAction EmitAction
        {
            get
            {
                return new LazyAction(BuildEmitAction);                
            }
        }

        public SceneEmitter(ServiceContainer container, Func<Node> createFeatureScene)
        {
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _root = container.GetService<ISlotGame>().GameNode;
            _createFeatureScene = createFeatureScene;
            _featureSceneCache = new List<Node>();
        }

        /// <summary>
        /// Only replaces stored references and values; scenes already in flight and the cache are
        /// untouched.
        /// </summary>
        public void Update(Node emitNode, List<Node> destinationNodes, Dictionary<Node, AbstractAction> afterMoveActions, Dictionary<Node, string> afterMoveStates, int emitCount, int emitionTime, int sceneFlyDuration, int sceneLifeDuration, string featureStateControlName, AbstractAction beforeFlyAction = null)
        {
            _emitNode = emitNode;
            _destinationNodes = destinationNodes;
            _afterMoveActions = afterMoveActions;
            _afterMoveStates = afterMoveStates;
            
            _emitCount = emitCount;
            _emitionTime = emitionTime;
            _sceneFlyDuration = sceneFlyDuration;
            _sceneLifeDuration = sceneLifeDuration;

            _featureStateControlName = featureStateControlName;

            _beforeFlyAction = beforeFlyAction;
        }        

        private AbstractAction BuildEmitAction()
        {
            var emitActions = new List<AbstractAction>();
            var timeShift = 0;
            // Shared by every closure below, and each inner LazyAction takes the next value when
            // it is built. Destinations are therefore handed out round-robin in build order, so 5
            // emits to 3 destinations go to 0, 1, 2, 0, 1.
            var shootCounter = 0;
            // With _emitCount zero the loop never runs, the division below is never reached, and
            // the result is an empty ParallelAction.
            for (int i = 0; i < _emitCount; i++)
            {
                // Deferred so the scene is taken from the pool when this lazy action is built, not
                // while the burst is assembled.
                var flyAction = new LazyAction(() => {
                    var scene = GetFeatureScene();
                    var duration = _sceneFlyDuration;

                    return new SequenceAction(
                        _beforeFlyAction ?? new EmptyIntervalAction(0),
                        new ParallelAction(
                            new FuncIntervalAction(() => { 
                                    _root.AddChild(scene);
                                    // The highest draw order keeps the flying scene in front of
                                    // the root's other children.
                                    scene.DrawOrder = int.MaxValue;
                                    // Starts at the emitter in root-relative coordinates, the same
                                    // space GetNodeWorldPosition produces for the destination.
                                    scene.TransformModel.Position = GetNodeWorldPosition(_emitNode);

                                    // Sending "default" before the target event puts a reused
                                    // scene and its state control on the same starting path each
                                    // time.
                                    if (!String.IsNullOrEmpty(_featureStateControlName))
                                    {
                                        scene.FindById(_featureStateControlName).StateMachine.SendEvent(new ParamEvent<string>("default"));
                                        scene.FindById(_featureStateControlName).StateMachine.SendEvent(new ParamEvent<string>("fire4"));
                                    }
                                                                        
                                    scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                    scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                }
                            ),
                            new LazyAction(() => {

                                var counter = shootCounter++;
                                // The destination list must be non-empty, since an empty one makes
                                // this modulo divide by zero.
                                var nodeIndex = counter % _destinationNodes.Count;

                                // Moves the scene, then fires the destination's state event if one
                                // is mapped, then runs the destination's follow-up action.
                                return new SequenceAction(                            
                                    new InterpolateIntervalAction<Vector2D>().WithParameters(duration, GetNodeWorldPosition(_emitNode), GetNodeWorldPosition(_destinationNodes[nodeIndex]), Vector2D.LinearInterpolation, d =>
                                    {
                                        scene.TransformModel.Position = d;
                                    }),
                                    _afterMoveStates != null && _afterMoveStates.ContainsKey(_destinationNodes[nodeIndex]) ? new FuncIntervalAction(() => scene.StateMachine.SendEvent(new ParamEvent<string>(_afterMoveStates[_destinationNodes[nodeIndex]]))) : new EmptyIntervalAction(0),
                                    _afterMoveActions != null ? _afterMoveActions[_destinationNodes[nodeIndex]] : new EmptyIntervalAction(0)
                                );
                            }),
                            new EmptyIntervalAction(_sceneLifeDuration)),
                        new FuncIntervalAction(() => {
                            // After the parallel group the scene is detached and returned to the
                            // pool rather than disposed.
                            _root.RemoveChild(scene);                                    
                            PutFeatureScene(scene);                                      
                        })
                    );   
                });

                emitActions.Add(new SequenceAction(
                        new EmptyIntervalAction(timeShift),
                        flyAction                                 
                    ));

                // The delay grows by _emitionTime/_emitCount with integer division: 4 emits over
                // 1000 give delays 0, 250, 500, 750, while 3 over 1000 give 0, 333, 666.
                timeShift += _emitionTime/_emitCount;
            }

            // All launches start together; the staggering comes only from each leading
            // EmptyIntervalAction.
            return new ParallelAction(emitActions);
        }

        private Node GetFeatureScene()
        {
            // The lock covers only the pool; the factory call runs outside it.
            lock (_featureSceneCache)
            {
                if (_featureSceneCache.Any())
                {
                    var scene = _featureSceneCache.First();
                    _featureSceneCache.Remove(scene);
                    return scene;
                }                
            }

            return _createFeatureScene();
        }

        private void PutFeatureScene(Node scene)
        {
            lock (_featureSceneCache)
            {
                _featureSceneCache.Add(scene);
            }
        }

        public Vector2D GetNodeWorldPosition(Node node)
        {
            // Root-relative offset: a node at world (300, 200) under a root at (100, 50) yields
            // (200, 150).
            return (node.TransformModel.WorldPosition - _root.TransformModel.WorldPosition) + default(Vector2D);
        }

        public void Dispose()
        {
            // Only pooled scenes are deactivated and disposed; scenes still attached to the root
            // mid-flight are not in the cache and are left alone.
            _featureSceneCache.ForEach(scene =>
            {                                
                scene.Active = false;
                scene.Dispose();
            });

            _featureSceneCache.Clear();
        }
    }
}
