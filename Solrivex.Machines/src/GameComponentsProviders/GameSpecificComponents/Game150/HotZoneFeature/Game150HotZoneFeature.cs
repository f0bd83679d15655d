/*
 * Drives a slot game's hot-zone overlay: a pooled scene whose grid cells light up from a map and
 * that slides between three holder nodes on the game node. HotZoneGeneration cuts a LineCount-tall
 * window from configured per-reel lists. The action builders fill a scene from the pool with that
 * map and return a sequence that parents the scene to the central holder and moves it; fake and
 * anticipation runs then hand the scene back to the pool. A real run leaves the scene parked at
 * the central holder until HideActiveHotZoneFeatureAction hides its lit cells and pools it. Each
 * builder reads holder positions and picks its scene when the action is built, not when it plays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using Pulse;
using Event = Pulse.Events.Event;
using ParamEvent = Pulse.Events.ParamEvent<string>;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.HotZoneFeature
{
    public class Game150HotZoneFeature : IGame150HotZoneFeature
    {
        private readonly Node _bottomNode;
        private readonly Node _centralNode;
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Random offset into the hot-map lists, fixed for the instance's lifetime and added to
        /// _enumeratorIndex in HotZoneGeneration.
        /// </summary>
        private readonly int _radomHeartZoneStart;
        private readonly IReelsConfig _reelsConfig;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        /// <summary>
        /// Shared by FillHotZone to pick a random hzSettings state for each cell.
        /// </summary>
        private readonly Random _random = new Random();
        /// <summary>
        /// Idle scenes, taken from the end in GetHotZoneScene and appended back when a sequence is
        /// done with one; five are preloaded and more are loaded when it runs dry.
        /// </summary>
        private List<Node> _poolWithNodes;
        private readonly Node _upperNode;
        /// <summary>
        /// Grows by LineCount on every HotZoneGeneration call, so successive calls read successive
        /// windows of the hot map.
        /// </summary>
        private int _enumeratorIndex;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Game150ConstantsConfig _slotFeatureConfig;
        /// <summary>
        /// Resolved from the container only on first access to Value, not at construction.
        /// </summary>
        private readonly Lazy<FastSpinsController> _fastSpinsController; 

        public Game150HotZoneFeature(ServiceContainer container, IHierarchicContentManager contentManager)
        {
            _contentManager = contentManager;
            _poolWithNodes = new List<Node>();
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _slotFeatureConfig = container.GetService<Game150ConstantsConfig>();
            var game = container.GetService<ISlotGame>().GameNode;
            _upperNode = game.FindById("snow_holder_0");
            _centralNode = game.FindById("snow_holder_1");
            _bottomNode = game.FindById("snow_holder_2");
            _reelsSoundModel = container.GetService<ReelEngine.GameComponentsProviders.IReelSoundModelProvider>().RegularSpinsSoundModel;
            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);
            // Preloads five hidden scenes with draw order 100000000 so early spins need not load
            // content.
            for (var count = 0; count < 5; count++)
            {
                var hotZoneScene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManager, "feature_snow.scene");
                hotZoneScene.Initialize();
                hotZoneScene.DrawOrder = 100000000;
                hotZoneScene.Visible = false;
                _poolWithNodes.Add(hotZoneScene);
            }

            var realRand = new Random((int)DateTime.UtcNow.Ticks);
            // The upper bound is the shortest list across every hot-map type and is exclusive;
            // e.g. a shortest length of 20 gives a start from 0 to 19.
            _radomHeartZoneStart = realRand.Next(0, _slotFeatureConfig.HotMapConfig.Min(array => array.Value.Min(arg => arg.Count)));
        }

        /// <summary>
        /// Sweeps a non-real scene from the upper holder through the central one to the bottom one,
        /// then pools it. Each half lasts FakeHotZoneRotationSpeed / 2 divided by the multiplier;
        /// e.g. 1000 with multiplier 2 gives 250 per half.
        /// </summary>
        public AbstractAction FakeHotZoneFeatureAction(
            IEnumerable<IEnumerable<int>> hotZone,
            Action onHotZoneReached,
            bool fastSpins)
        {
            var actions = new List<AbstractAction>();
            var scene = GetHotZoneScene(hotZone, false);
            var upperPos = GetHolderPos(_upperNode);
            var centralPos = GetHolderPos(_centralNode);
            var bottomPos = GetHolderPos(_bottomNode);
            // Fast spins divide every duration by the configured multiplier; normal spins use 1.
            var realTimeMult = fastSpins ? _slotFeatureConfig.FastSpinsHotZoneSpeedMultiplier : 1;

            // Attaching happens when playback reaches this step, not when the action is built.
            actions.Add(new FuncIntervalAction(() =>
            {
                _centralNode.AddChild(scene);
                scene.Visible = true;
                scene.TransformModel.Position = upperPos;
            }, true));
            
            var firstMoveAction =
                new InterpolateIntervalAction<Vector2D>
                {
                    Duration = Convert.ToInt32((_slotFeatureConfig.FakeHotZoneRotationSpeed / 2) / realTimeMult),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                    StartValue = upperPos,
                    EndValue = centralPos
                }.WithAction(d =>
                {
                    scene.TransformModel.Position = d;
                });
            // onHotZoneReached fires when the scene reaches the central holder, before the second
            // half starts.
            firstMoveAction.Done += onHotZoneReached;
            actions.Add(firstMoveAction);
            
            actions.Add(
                new InterpolateIntervalAction<Vector2D>
                {
                    Duration = Convert.ToInt32((_slotFeatureConfig.FakeHotZoneRotationSpeed / 2) / realTimeMult),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                    StartValue = centralPos,
                    EndValue = bottomPos
                }.WithAction(d =>
                {
                    scene.TransformModel.Position = d;
                }));
            
            // Restarting the state machine and zeroing the position before pooling means the next
            // GetHotZoneScene gets a scene at its initial state and at the origin.
            actions.Add(new FuncIntervalAction(() =>
            {
                _centralNode.RemoveChild(scene);
                scene.Visible = false;
                scene.RestartStateMachine();
                scene.TransformModel.Position = new Vector2D(0, 0);
                _poolWithNodes.Add(scene);
            }, true));
            
            return new SequenceAction(actions);
        }
        /// <summary>
        /// Fills the scene with "stop" cells, eases it from the upper holder to the central one and
        /// leaves it attached; it is not pooled here, HideActiveHotZoneFeatureAction does that
        /// later.
        /// </summary>
        public AbstractAction RealHotZoneFeatureAction(
            IEnumerable<IEnumerable<int>> hotZone,
            bool fastSpins)
        {
            var actions = new List<AbstractAction>();
            var scene = GetHotZoneScene(hotZone, true);
            var upperPos = GetHolderPos(_upperNode);
            var centralPos = GetHolderPos(_centralNode);
            var realTimeMult = fastSpins ? _slotFeatureConfig.FastSpinsHotZoneSpeedMultiplier : 1;

            actions.Add(new FuncIntervalAction(() =>
            {
                _centralNode.AddChild(scene);
                scene.Visible = true;
                scene.TransformModel.Position = upperPos;
            }, true));
            
            // The time function is a symmetric ease-in-out: f=0 gives 0, f=0.5 gives 0.25 / 0.5 =
            // 0.5, and f=1 gives 1.
            actions.Add(
                new InterpolateIntervalAction<Vector2D>
                {
                    Duration = Convert.ToInt32(_slotFeatureConfig.RealHotZoneAppearSpeed / realTimeMult),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                    StartValue = upperPos,
                    EndValue = centralPos,
                    TimeFunction = f => (f * f)/ (2 * (f * f - f) + 1)
                }.WithAction(d =>
                {
                    scene.TransformModel.Position = d;
                }));
            
            // Stopping the instance first makes the sound start again from its beginning if it is
            // still playing.
            actions.Add(new StopSoundAction(_reelsSoundModel.GetSoundInstance("hz_stop")));
            actions.Add(new PlaySoundAction(_reelsSoundModel.GetSoundInstance("hz_stop")));
            
            return new SequenceAction(actions);
        }
        /// <summary>
        /// Sweeps a non-real scene straight from the upper to the bottom holder in one move lasting
        /// twice RealHotZoneAppearSpeed over the multiplier, then pools it; no callback fires at
        /// the centre.
        /// </summary>
        public AbstractAction AnticipationHotZoneFeatureAction(
            IEnumerable<IEnumerable<int>> hotZoneMap,
            bool fastSpins)
        {
            var actions = new List<AbstractAction>();
            var scene = GetHotZoneScene(hotZoneMap, false);
            var upperPos = GetHolderPos(_upperNode);
            var centralPos = GetHolderPos(_centralNode);
            var bottomPos = GetHolderPos(_bottomNode);
            var realTimeMult = fastSpins ? _slotFeatureConfig.FastSpinsHotZoneSpeedMultiplier : 1;
            
            actions.Add(new FuncIntervalAction(() =>
            {
                _centralNode.AddChild(scene);
                scene.Visible = true;
                scene.TransformModel.Position = upperPos;
            }, true));
            
            var firstMoveAction =
                new InterpolateIntervalAction<Vector2D>
                {
                    Duration = Convert.ToInt32(_slotFeatureConfig.RealHotZoneAppearSpeed * 2 / realTimeMult),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                    StartValue = upperPos,
                    EndValue = bottomPos,
                    TimeScale = 1f
                }
                .WithAction(d =>
                {
                    scene.TransformModel.Position = d;
                });
            
            actions.Add(firstMoveAction);
            
            actions.Add(
                new FuncIntervalAction(() =>
                {
                    _centralNode.RemoveChild(scene);
                    scene.Visible = false;
                    scene.RestartStateMachine();
                    scene.TransformModel.Position = new Vector2D(0, 0);
                    _poolWithNodes.Add(scene);
                }, true));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Circular ease-in for x in 0..1: 0.5 maps to about 0.134; values outside that range give
        /// NaN from the square root of a negative.
        /// </summary>
        private float EaseInCirc(float x)
        {
            return (float)(1 - Math.Sqrt(1 - Math.Pow(x, 2)));
        }
        
        /// <summary>
        /// Circular ease-out: 0 maps to 0, 0.5 to about 0.866 and 1 to 1.
        /// </summary>
        private float EaseOutCirc(float x)
        {
            return (float)Math.Sqrt(1 - Math.Pow(x-1, 2));
        }
        
        /// <summary>
        /// Sends "hide" to every lit cell of the scene left by a real run at once; after the
        /// longest hide animation the scene is detached and pooled.
        /// </summary>
        public AbstractAction HideActiveHotZoneFeatureAction(IEnumerable<IEnumerable<int>> hotZoneMap)
        {
            // Takes the first child of the central holder, so this relies on the real run's scene
            // being that child.
            var scene = _centralNode.Children?.FirstOrDefault() as Node;

            var hotMap = hotZoneMap.Select(arg => arg.ToList()).ToList();
            // With no scene or an all-zero map a zero-length action is returned and any attached
            // scene stays where it is.
            if (scene == null || IsHotZoneIsEmpty(hotMap))
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            var longestHideTime = 0;
            
            // Loop bounds come from the map, not the reel config, so only cells present in the map
            // are hidden.
            for (var reel = 0; reel < hotMap.Count; reel++)
            {
                for (var line = 0; line < hotMap[reel].Count; line++)
                {
                    if (hotMap[reel][line] == 0)
                    {
                        continue;
                    }

                    var index = line *_reelsConfig.ReelCount + reel;
                    var item = "item_" + index;
                    var posHolder = scene.FindById(item);
                    // The wait uses the hide state's enter action duration, or 0 when that action
                    // is not an interval action.
                    var hideTime = (posHolder.StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction)?.Duration ?? 0;
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        posHolder.StateMachine.SendEvent(new ParamEvent("hide"));
                    }, true));
                    
                    longestHideTime = Math.Max(longestHideTime, hideTime);
                }
            }
            
            var secondPartActions = new List<AbstractAction>
            {
                new EmptyIntervalAction(longestHideTime),
                new FuncIntervalAction(() =>
                {
                    _centralNode.RemoveChild(scene);
                    scene.Visible = false;
                    scene.RestartStateMachine();
                    scene.TransformModel.Position = new Vector2D(0, 0);
                    _poolWithNodes.Add(scene);
                }, true)
            };

            // Hide events run in parallel; the second sequence then waits longestHideTime before
            // pooling the scene.
            return new SequenceAction(new ParallelAction(actions), new SequenceAction(secondPartActions));
        }

        /// <summary>
        /// Returns, for each reel list of the given type, a LineCount-long window at a rolling
        /// offset. The outer list is materialized, but each inner window is a deferred Skip/Take
        /// over the config list.
        /// </summary>
        public IEnumerable<IEnumerable<int>> HotZoneGeneration(string type)
        {
            var lineSize = (int)_reelsConfig.LineCount;
            // Incremented before use, so the first call already reads from _radomHeartZoneStart +
            // LineCount.
            _enumeratorIndex += lineSize;
            var hotZoneSource = _slotFeatureConfig.HotMapConfig[type];
            
            var localIndex = _radomHeartZoneStart + _enumeratorIndex;
            // Wrapping by the shortest length minus LineCount keeps the window inside every list;
            // e.g. start 4, index 6, LineCount 3, shortest 20: 10 % 17 = 10, giving entries 10 to
            // 12.
            var trueStartIndex = localIndex %(hotZoneSource.Min(arg => arg.Count) - lineSize);

            var reelsSliced = hotZoneSource.Select(arg =>
                arg.Skip(trueStartIndex).Take(lineSize));
            return reelsSliced.ToList();
        }
        
        /// <summary>
        /// Null, an empty outer sequence and all-zero cells all count as empty.
        /// </summary>
        public bool IsHotZoneIsEmpty(IEnumerable<IEnumerable<int>> hotZoneMap)
        {
            if (hotZoneMap == null)
            {
                return true;
            }

            return hotZoneMap.All(arg => arg.All(arg2 => arg2 == 0));
        }

        /// <summary>
        /// Takes the most recently pooled scene or, when the pool is empty, loads one set up as in
        /// the constructor; the caller holds it until a sequence appends it back.
        /// </summary>
        private Node GetHotZoneScene(IEnumerable<IEnumerable<int>> hotZone, bool realHotZone)
        {
            Node scene = null;
            if (_poolWithNodes == null || _poolWithNodes.Count == 0)
            {
                scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManager, "feature_snow.scene");
                scene.Initialize();
                scene.DrawOrder = 100000000;
                scene.Visible = false;
            }
            else
            {
                scene = _poolWithNodes.Last();
                _poolWithNodes.Remove(scene);
            }
            FillHotZone(scene, hotZone, realHotZone);
            return scene;
        }

        private Vector2D GetHolderPos(Node node)
        {
            return node.TransformModel.Position;
        }

        /// <summary>
        /// Sets each cell's state from the map: 0 gives "off", otherwise "stop" for a real zone and
        /// "on" for fake or anticipation. The map needs at least ReelCount reels of LineCount
        /// entries, or ElementAt throws.
        /// </summary>
        private void FillHotZone(Node scene, IEnumerable<IEnumerable<int>> hotZone, bool realHotZone)
        {
            var hotZoneList = hotZone.ToList();
            for (var reel = 0; reel < _reelsConfig.ReelCount; reel++)
            {
                for (var line = 0; line < _reelsConfig.LineCount; line++)
                {
                    var state = hotZoneList.ElementAt(reel).ElementAt(line);
                    var index = line *_reelsConfig.ReelCount + reel;
                    var item = "item_" + index;
                    var posHolder = scene.FindById(item);
                    var hzSettings = posHolder?.FindById("hzSettings");
                    // Cells the scene lacks are skipped rather than failing.
                    if (posHolder == null || hzSettings == null)
                    {
                        continue;
                    }
                    posHolder.StateMachine.SendEvent(new ParamEvent(state == 0 ? "off" : realHotZone ? "stop" : "on"));
                    var childrenCount = hzSettings.StateMachine.Children.Count;
                    // The exclusive upper bound is already reduced by one, so with 4 children the
                    // index is 0 to 2, and with 1 child it is 0.
                    var rand1 = _random.Next(0, childrenCount-1);
                    var selector = hzSettings.StateMachine.Children[rand1].Id;
                    hzSettings.StateMachine.SendEvent(new ParamEvent(selector));
                }
            }
        }
    }
}
