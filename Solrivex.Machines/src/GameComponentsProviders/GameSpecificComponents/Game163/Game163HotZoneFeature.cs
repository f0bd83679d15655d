/*
 * Builds timed action sequences that move a pooled feature_snow.scene node between three holder
 * positions, marking each reel cell of a hot-zone map as off, on or stop. A scene comes from a
 * list pool through GetHotZoneScene, is filled by FillHotZone, and is added as a child of the
 * central holder. The fake, anticipation and hide sequences end by detaching the scene, resetting
 * it and putting it back in the pool. The real sequence leaves its scene on the central holder,
 * where HideActiveHotZoneFeatureAction later finds it as the first child, plays the hide
 * animations and pools it. HotZoneGeneration cuts a LineCount-wide window out of configured
 * per-reel lists and moves it forward on each call.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.HotZoneFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game163
{
    public class Game163HotZoneFeature : IGame150HotZoneFeature
    {
        /// <summary>
        /// Shared generator used by FillHotZone to pick a random settings state for each cell.
        /// </summary>
        private readonly Random _random = new Random();
        private readonly Node _bottomNode;
        private readonly Node _centralNode;
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Random offset below the length of the shortest configured list, fixed for the life of
        /// this instance and added to every window start in HotZoneGeneration.
        /// </summary>
        private readonly int _radomHeartZoneStart;
        private readonly IReelsConfig _reelsConfig;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        /// <summary>
        /// Reusable scenes: the sequences return them here and GetHotZoneScene takes them from the
        /// end.
        /// </summary>
        private List<Node> _poolWithNodes;
        private readonly Node _upperNode;
        /// <summary>
        /// Running offset that HotZoneGeneration raises by LineCount before each use, so successive
        /// calls read different windows.
        /// </summary>
        private int _enumeratorIndex;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Game150ConstantsConfig _slotFeatureConfig;
        private readonly Lazy<FastSpinsController> _fastSpinsController;

        /// <summary>
        /// Looks up the three holder nodes by id in the game node and preloads the scene pool, so
        /// the first few features need no content loading.
        /// </summary>
        public Game163HotZoneFeature(ServiceContainer container, IHierarchicContentManager contentManager)
        {
            _contentManager = contentManager;
            _poolWithNodes = new List<Node>();

            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _slotFeatureConfig = container.GetService<Game150ConstantsConfig>();
            Node game = container.GetService<ISlotGame>().GameNode;
            _upperNode = game.FindById("snow_holder_0");
            _centralNode = game.FindById("snow_holder_1");
            _bottomNode = game.FindById("snow_holder_2");
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);

            // Five hidden, initialized scenes start in the pool; GetHotZoneScene loads more only
            // when the pool is empty.
            for (int i = 0; i < 5; i++)
            {
                Node scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManager, "feature_snow.scene");
                scene.Initialize();
                scene.DrawOrder = 100000000;
                scene.Visible = false;
                _poolWithNodes.Add(scene);
            }

            var rnd = new Random((int) DateTime.UtcNow.Ticks);
            // Min is taken over every type and every reel list, and Next excludes its upper bound;
            // with a shortest list of 12 the offset is 0 to 11, and with a shortest list of 0 it
            // is 0.
            _radomHeartZoneStart = rnd.Next(0, _slotFeatureConfig.HotMapConfig.Min(array => array.Value.Min(arg => arg.Count)));
        }


        /// <summary>
        /// Runs a full pass from the upper holder through the central one to the bottom one, calls
        /// onHotZoneReached at the midpoint, then pools the scene.
        /// </summary>
        public AbstractAction FakeHotZoneFeatureAction(IEnumerable<IEnumerable<int>> hotZone, Action onHotZoneReached, bool fastSpins)
        {
            var actions = new List<AbstractAction>();
            Node scene = GetHotZoneScene(hotZone, false);

            Vector2D upperPos = GetHolderPos(_upperNode);
            Vector2D centralPos = GetHolderPos(_centralNode);
            Vector2D bottomPos = GetHolderPos(_bottomNode);

            // A multiplier above 1 shortens every leg, because each duration is divided by it.
            double concreteHotZoneSpeed = fastSpins
                ? _slotFeatureConfig.FastSpinsHotZoneSpeedMultiplier
                : 1d;

            actions.Add(new FuncIntervalAction(() =>
            {
                _centralNode.AddChild(scene);
                scene.Visible = true;
                scene.TransformModel.Position = upperPos;
            }));

            // Each leg takes half of FakeHotZoneRotationSpeed; with 1000 and a multiplier of 2,
            // each leg lasts Convert.ToInt32(1000 / 2 / 2) = 250.
            var reachAction = new InterpolateIntervalAction<Vector2D>
                        {
                            Duration = Convert.ToInt32(_slotFeatureConfig.FakeHotZoneRotationSpeed / 2d / concreteHotZoneSpeed),
                            InterpolateFunction = Vector2D.LinearInterpolation,
                            StartValue = upperPos,
                            EndValue = centralPos
                        }
                         .WithAction(d => { scene.TransformModel.Position = d; });
            // Done fires when the first leg ends, so the callback runs as the scene reaches the
            // central holder and before the second leg starts.
            reachAction.Done += onHotZoneReached;
            actions.Add(reachAction);

            actions.Add(new InterpolateIntervalAction<Vector2D>
                        {
                            Duration = Convert.ToInt32(_slotFeatureConfig.FakeHotZoneRotationSpeed / 2d / concreteHotZoneSpeed),
                            InterpolateFunction = Vector2D.LinearInterpolation,
                            StartValue = centralPos,
                            EndValue = bottomPos
                        }
                         .WithAction(d => { scene.TransformModel.Position = d; }));

            // Cleanup puts the node back to a detached, hidden, restarted and zeroed state so the
            // next GetHotZoneScene can reuse it.
            actions.Add(new FuncIntervalAction(() =>
            {
                _centralNode.RemoveChild(scene, ComponentRemoveMode.Remove);
                scene.Visible = false;
                scene.RestartStateMachine();
                scene.TransformModel.Position = new Vector2D(0f, 0f);
                _poolWithNodes.Add(scene);
            }));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Moves a scene whose active cells are in the stop state from the upper holder to the
        /// central one and leaves it there. Nothing here returns it to the pool;
        /// HideActiveHotZoneFeatureAction does that.
        /// </summary>
        public AbstractAction RealHotZoneFeatureAction(IEnumerable<IEnumerable<int>> hotZone, bool fastSpins)
        {
            var actions = new List<AbstractAction>();
            Node scene = GetHotZoneScene(hotZone, true);

            Vector2D upperPos = GetHolderPos(_upperNode);
            Vector2D centralPos = GetHolderPos(_centralNode);

            double concreteHotZoneSpeed = fastSpins
                ? _slotFeatureConfig.FastSpinsHotZoneSpeedMultiplier
                : 1d;

            actions.Add(new FuncIntervalAction(() =>
            {
                _centralNode.AddChild(scene);
                scene.Visible = true;
                scene.TransformModel.Position = upperPos;
            }));

            actions.Add(new InterpolateIntervalAction<Vector2D>
            {
                Duration = Convert.ToInt32(_slotFeatureConfig.RealHotZoneAppearSpeed/concreteHotZoneSpeed),
                InterpolateFunction = Vector2D.LinearInterpolation,
                StartValue = upperPos,
                EndValue = centralPos,
                TimeFunction = f => ((f*f)/(2*((f*f)-f)+1))
            }.WithAction(d => { scene.TransformModel.Position = d; }));

            // Both sound actions come after the movement in the sequence, so the hz_stop sound is
            // stopped and then played once the scene reaches the central holder.
            actions.Add(new StopSoundAction(_reelsSoundModel.GetSoundInstance("hz_stop")));
            actions.Add(new PlaySoundAction(_reelsSoundModel.GetSoundInstance("hz_stop")));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs one linear leg straight from the upper holder to the bottom one, lasting twice
        /// RealHotZoneAppearSpeed divided by the speed multiplier, then pools the scene. Active
        /// cells show the on state.
        /// </summary>
        public AbstractAction AnticipationHotZoneFeatureAction(IEnumerable<IEnumerable<int>> hotZoneMap, bool fastSpins)
        {
            var actions = new List<AbstractAction>();
            Node scene = GetHotZoneScene(hotZoneMap, false);

            Vector2D upperPos = GetHolderPos(_upperNode);
            Vector2D centralPos = GetHolderPos(_centralNode);
            Vector2D bottomPos = GetHolderPos(_bottomNode);

            double concreteHotZoneSpeed = fastSpins
                ? _slotFeatureConfig.FastSpinsHotZoneSpeedMultiplier
                : 1d;

            actions.Add(new FuncIntervalAction(() =>
            {
                _centralNode.AddChild(scene);
                scene.Visible = true;
                scene.TransformModel.Position = upperPos;
            }));

            var animatedAction =
                new InterpolateIntervalAction<Vector2D>
                {
                    Duration = Convert.ToInt32(_slotFeatureConfig.RealHotZoneAppearSpeed * 2 / concreteHotZoneSpeed),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                    StartValue = upperPos,
                    EndValue = bottomPos,
                    TimeScale = 1f
                }
                    .WithAction(d => { scene.TransformModel.Position = d; });
            actions.Add(animatedAction);

            actions.Add(new FuncIntervalAction(() =>
            {
                _centralNode.RemoveChild(scene, ComponentRemoveMode.Remove);
                scene.Visible = false;
                scene.RestartStateMachine();
                scene.TransformModel.Position = new Vector2D(0f, 0f);
                _poolWithNodes.Add(scene);
            }));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Circular ease-in curve; for x = 0.5 it gives 1 − √0.75 ≈ 0.134.
        /// </summary>
        private float EaseInCirc(float x)
        {
            return (float)(1f - Math.Sqrt(1f - Math.Pow(x, 2f)));
        }

        /// <summary>
        /// Circular ease-out curve; for x = 0.5 it gives √0.75 ≈ 0.866.
        /// </summary>
        private float EaseOutCirc(float x)
        {
            return (float)Math.Sqrt(1f - Math.Pow(x - 1f, 2f));
        }

        /// <summary>
        /// Hides the scene currently on the central holder, which is normally the one left there by
        /// RealHotZoneFeatureAction. The returned sequence fires every hide event at once, waits
        /// for the longest hide animation, then pools the scene.
        /// </summary>
        public AbstractAction HideActiveHotZoneFeatureAction(IEnumerable<IEnumerable<int>> hotZoneMap)
        {
            var scene = _centralNode.Children?.FirstOrDefault() as Node;
            List<List<int>> linearHotMap = hotZoneMap.Select(arg => arg.ToList()).ToList();

            // With no scene, or a map with no non-zero cell, a zero-length action is returned and
            // no scene is touched.
            if (scene == null || IsHotZoneIsEmpty(linearHotMap))
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> punchActions = new List<AbstractAction>();
            int duration = 0;
            for (int reelNum = 0; reelNum < linearHotMap.Count; reelNum++)
            {
                for (int lineNum = 0; lineNum < linearHotMap[reelNum].Count; lineNum++)
                {
                    if (linearHotMap[reelNum][lineNum] == 0)
                    {
                        continue;
                    }

                    int nodeNumberInlinearHotMap = lineNum * (int)_reelsConfig.ReelCount + reelNum;

                    var posHolder = scene.FindById("item_" + nodeNumberInlinearHotMap);

                    // The wait is read from the hide state's enter action and counts as 0 when
                    // that action is not an interval action.
                    int posHolderAnimationTimeLength = (((posHolder.StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction)?.Duration) ?? 0);

                    punchActions.Add(new FuncIntervalAction(() => { posHolder.StateMachine.SendEvent(new ParamEvent<string>("hide")); }));

                    // Keeping the maximum makes the cleanup wait for the slowest cell.
                    duration = Math.Max(duration, posHolderAnimationTimeLength);
                }
            }


            var actionsPostAnimation = new List<AbstractAction>();
            actionsPostAnimation.Add(new EmptyIntervalAction(duration));
            actionsPostAnimation.Add(new FuncIntervalAction(() =>
            {
                _centralNode.RemoveChild(scene, ComponentRemoveMode.Remove);
                scene.Visible = false;
                scene.RestartStateMachine();
                scene.TransformModel.Position = new Vector2D(0f, 0f);
                _poolWithNodes.Add(scene);
            }));
            // The parallel group contains only instant event sends, so the pause that follows is
            // what lets the hide animations finish before the scene is detached.
            return new SequenceAction(
                new ParallelAction(punchActions),
                new SequenceAction(actionsPostAnimation));
        }

        /// <summary>
        /// Example: LineCount 3, offset 4, counter 0 before the call, shortest list 12; the counter
        /// becomes 3, the start is 7, 7 % (12 − 3) = 7, and each reel list gives its entries 7 to
        /// 9.
        /// </summary>
        public IEnumerable<IEnumerable<int>> HotZoneGeneration(string type)
        {
            int lineSize = (int)_reelsConfig.LineCount;

            // The counter goes up before it is used, so the first window starts at offset plus
            // LineCount, not at the offset itself.
            _enumeratorIndex += lineSize;

            var hotHeart = _slotFeatureConfig.HotMapConfig[type];
            var startIndex = _radomHeartZoneStart + _enumeratorIndex;
            // The modulo by shortest length minus LineCount wraps the start so a full window
            // always fits in every list. With a shortest list exactly LineCount long the divisor
            // is 0 and a DivideByZeroException is thrown.
            int trueStartIndex = startIndex%(hotHeart.Min(arg => arg.Count) - lineSize);

            return
                hotHeart
                    .Select(arg => arg.Skip(trueStartIndex).Take(lineSize))
                    .ToList();
        }

        /// <summary>
        /// Returns true for null, for a map with no reels, and for one whose cells are all zero.
        /// </summary>
        public bool IsHotZoneIsEmpty(IEnumerable<IEnumerable<int>> hotZoneMap)
        {
            if (hotZoneMap == null) return true;

            return hotZoneMap.All(arg => arg.All(arg2 => arg2 == 0));
        }

        /// <summary>
        /// Takes the most recently pooled scene, or loads and prepares a new one as the constructor
        /// does when the pool is empty, then sets its cells from the map.
        /// </summary>
        private Node GetHotZoneScene(IEnumerable<IEnumerable<int>> hotZone, bool realHotZone)
        {
            Node scene = null;

            if ((_poolWithNodes == null) || (_poolWithNodes.Count == 0))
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
        /// Reads the map by reel and line up to ReelCount and LineCount from the reels config, so
        /// the map needs at least that many reel lists, each with at least LineCount values, or
        /// ElementAt throws.
        /// </summary>
        private void FillHotZone(Node scene, IEnumerable<IEnumerable<int>> hotZone,  bool realHotZone)
        {
            var linearHotMap = hotZone.ToList();

            for (int reelNum = 0; reelNum < _reelsConfig.ReelCount; reelNum++)
            {
                for (int lineNum = 0; lineNum < _reelsConfig.LineCount; lineNum++)
                {
                    var hotValue = linearHotMap.ElementAt(reelNum).ElementAt(lineNum);

                    var nodeNumberInlinearHotMap = lineNum*_reelsConfig.ReelCount + reelNum;

                    var posHolder = scene.FindById("item_" + nodeNumberInlinearHotMap);
                    var nodeSettings = posHolder?.FindById("hzSettings");

                    // Cells whose item node or hzSettings child is missing from the scene are
                    // skipped and keep their earlier state.
                    if ((posHolder == null) || (nodeSettings == null))
                    {
                        continue;
                    }
                    // A zero value turns the cell off. Any other value shows stop for a real hot
                    // zone and on for a fake or anticipation pass.
                    posHolder.StateMachine.SendEvent(new ParamEvent<string>(hotValue == 0 ? "off" : (realHotZone ? "stop" : "on")));
                    // The Id of a randomly chosen child state of the settings state machine is
                    // sent back to it as an event, so cells get a mixed look.
                    var settingsState = nodeSettings.StateMachine.Children[_random.Next(0, nodeSettings.StateMachine.Children.Count - 1)].Id;
                    nodeSettings.StateMachine.SendEvent(new ParamEvent<string>(settingsState));
                }
            }
        }
    }
}
