/*
 * Builds a short win presentation in which a loaded feature scene flies along each winning line's
 * polyline, from the left end, the right end or both. Scattered win positions get their own
 * WinLineAction. Build places everything between adding and removing a static-animation component
 * on each icon of the winning lines, with one chosen win sound ahead of the parallel animations.
 * Lines start one after another, with a delay derived from the line count and the time limit. Each
 * fly segment gets a share of the fly duration proportional to its length, and every flight loads,
 * shows and finally disposes its own scene node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Utils;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Короткая анимация выигрыша с движением анимации по поинтам выигрышных линий
    /// </summary>
    public class ShortFlyingFeatureWinLineAction : ShortWinLinesAction
    {
        /// <summary>
        /// Defaults used by the shorter constructor: the total stagger budget for all lines and the
        /// delay between consecutive lines.
        /// </summary>
        private const int DefaultTimeLimit = 2000;
        private const int DefaultMaxLineTimeInterval = 200;

        protected readonly ReelsEngine _reelsEngine;
        protected readonly IReelSoundModel _reelSound;
        protected readonly IWinLineActionProvider _winLineActionProvider;
        protected readonly IHierarchicContentManager _contentManager;
        protected readonly Node _animIconsHolder;
        private readonly string _featureSceneName;
        private readonly int _flyDuration;
        private readonly FlyingFeatureWinLineDirection _direction;

        private readonly int _timeLimit;
        private readonly int _maxLineTimeInterval;

        public ShortFlyingFeatureWinLineAction(ServiceContainer container, ILinesNode lineNode, ILinesModel lineModel,
            ISpinConfig spinConfig, List<Line> winLines, IList<ReelWinPostion> winPositions, IReelSoundModel reelSound,
            IHierarchicContentManager contentManager, string featureSceneName, int flyDuration,
            FlyingFeatureWinLineDirection direction, int timeLimit, int maxLineTimeInterval)
            :this(container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound, contentManager,
                featureSceneName, flyDuration, direction)
        {
            // The chained constructor body has already run and set the defaults; these assignments
            // overwrite them.
            _timeLimit = timeLimit;
            _maxLineTimeInterval = maxLineTimeInterval;
        }

        public ShortFlyingFeatureWinLineAction(ServiceContainer container, ILinesNode lineNode, ILinesModel lineModel,
            ISpinConfig spinConfig, List<Line> winLines, IList<ReelWinPostion> winPositions, IReelSoundModel reelSound,
            IHierarchicContentManager contentManager, string featureSceneName, int flyDuration, 
            FlyingFeatureWinLineDirection direction)
            : base(container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound)
        {
            // Cast to the concrete ReelsEngine because its IconAnimationHelper is used to find the
            // icon entities of a position.
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelSound = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _winLineActionProvider = container.GetService<IWinLineActionProvider>();
            _contentManager = contentManager;
            // Flying scenes are parented to this node while they run; the node is looked up once,
            // here.
            _animIconsHolder = Container.GetService<IGameResourcesProvider>().SlotNode.FindById("anim_icons_holder");
            _featureSceneName = featureSceneName;
            _flyDuration = flyDuration;
            _direction = direction;

            _timeLimit = DefaultTimeLimit;
            _maxLineTimeInterval = DefaultMaxLineTimeInterval;
        }

        protected override AbstractAction Build()
        {
            // With no lines and no positions nothing plays. Otherwise the sequence adds the
            // static-animation component, plays the chosen sound, runs every line and position
            // action in parallel, then removes the component.
            if (WinLines.Count > 0 || WinPositions.Count > 0)
            {
                var actions = new List<AbstractAction>();

                WinLines.ForEach(line => { actions.Add(ProcessWinLine(line));});
                actions.AddRange(WinPositions.Select(ProcessWinPositions));

                return new SequenceAction(new FuncIntervalAction(() => AddStaticAnimationIcons(WinLines),true),
                                          GetSoundAction(WinLines),
                                          new ParallelAction(actions),
                                          new FuncIntervalAction(() => RemoveStaticAnimationIcons(WinLines),true));
            }
            return new EmptyIntervalAction(0);
        }

        protected AbstractAction ProcessWinLine(Line line)
        {
            // With the defaults, up to 2000 / 200 = 10 lines get _maxLineTimeInterval each. More
            // lines share the limit, using integer division: 20 lines get 2000 / 20 = 100 each, so
            // the last starts at 1900.
            var animDelay = WinLines.Count <= _timeLimit / DefaultMaxLineTimeInterval ? _maxLineTimeInterval : (_timeLimit/WinLines.Count);
            // Each line waits its index times the delay. IndexOf returns the first match, so the
            // same line object listed twice shares one start.
            return new SequenceAction(new EmptyIntervalAction(WinLines.IndexOf(line)*animDelay),
                GetMovingSceneLineAction(line));
        }

        protected AbstractAction GetMovingSceneLineAction(Line line)
        {
            // Two copies, so each direction builds its flight from its own point list.
            var lineData1 = LineModel.GetLineData(line.LineIndex).Clone();
            var lineData2 = LineModel.GetLineData(line.LineIndex).Clone();

            float lineLength = 0;
            // The length is the sum of the segment lengths; for points (0,0), (3,4), (6,4) it is 5
            // + 3 = 8.
            for (var i = 0; i < lineData1.Count - 1; i++)
            {
                lineLength += Vector2D.Distance(lineData1[i + 1].Point, lineData1[i].Point);
            }

            // BuildFeatureScene is reached only inside this factory, so the scene nodes are loaded
            // when the factory is invoked rather than while Build runs.
            return new LazyAction(() => new ParallelAction(
                    GetLeftToRightAction(lineData1, lineLength), 
                    GetRightToLeftAction(lineData2, lineLength)));

        }

        protected AbstractAction ProcessWinPositions(ReelWinPostion winPosition)
        {
            // Positions that are not on a line reuse WinLineAction through a temporary Line
            // holding just those icon indexes.
            return new WinLineAction(Container, new Line {IconsIndexes = winPosition.Positions}, true);
        }

        private AbstractAction GetLeftToRightAction(List<PolylineDataItem> lineData, float lineLength)
        {
            // Only RightToLeft skips this half; any other direction value flies from the first
            // point.
            if (_direction == FlyingFeatureWinLineDirection.RightToLeft)
            {
                return new EmptyIntervalAction(0);
            }

            var featureNode = BuildFeatureScene();
            if (featureNode == null)
            {
                return new EmptyIntervalAction(0);
            }
            var interpolatePositionActions = new List<AbstractAction>();
            for (var i = 0; i < lineData.Count - 1; i++)
            {
                var currentItem = lineData[i];
                var nextItem = lineData[i + 1];
                interpolatePositionActions.Add(BuildFlyAction(featureNode, currentItem, nextItem, lineLength));
            }

            return WrapFlyActionWithFeatureAnimation(featureNode, interpolatePositionActions);
        }

        private AbstractAction GetRightToLeftAction(List<PolylineDataItem> lineData, float lineLength)
        {
            if (_direction == FlyingFeatureWinLineDirection.LeftToRight)
            {
                return new EmptyIntervalAction(0);
            }

            var featureNode = BuildFeatureScene();
            if (featureNode == null)
            {
                return new EmptyIntervalAction(0);
            }
            var interpolatePositionActions = new List<AbstractAction>();
            // Walks the pairs from the last point back to the first, mirroring the left-to-right
            // flight over the same segments.
            for (var i = lineData.Count - 1; i > 0; i--)
            {
                var currentItem = lineData[i];
                var nextItem = lineData[i - 1];
                interpolatePositionActions.Add(BuildFlyAction(featureNode, currentItem, nextItem, lineLength));
            }

            return WrapFlyActionWithFeatureAnimation(featureNode, interpolatePositionActions);

        }

        private AbstractAction BuildFlyAction(Node featureNode, PolylineDataItem currentItem, PolylineDataItem nextItem, float lineLength)
        {
            // Each segment gets a share of _flyDuration proportional to its length, truncated to
            // int. With the length of 8 above and a _flyDuration of 800, the segments take 500 and
            // 300.
            var flyDuration = (int) (Vector2D.Distance(nextItem.Point, currentItem.Point)/lineLength*_flyDuration);
            return new InterpolateIntervalAction<Vector2D>().WithParameters(flyDuration,
                currentItem.Point, nextItem.Point,
                Vector2D.LinearInterpolation, pos =>
                {
                    // The node's position is set on every interpolation step; it is already in the
                    // holder because the wrapping sequence attaches it first.
                    featureNode.TransformModel.Position = pos;
                });
        }

        private AbstractAction WrapFlyActionWithFeatureAnimation(Node featureNode, List<AbstractAction> interpolatePositionActions)
        {
            // One node's lifecycle runs in this order: attach it, show it and start the anim
            // state, fly all segments, switch back to default, wait 1300, then remove it from its
            // parent and dispose it. The node cannot be used after this sequence.
            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _animIconsHolder.AddChild(featureNode);
                    featureNode.Visible = true;
                    featureNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }, true),
                new SequenceAction(interpolatePositionActions),
                new FuncIntervalAction(() => featureNode.StateMachine.SendEvent(new ParamEvent<string>("default")), true),
                new EmptyIntervalAction(1300),
                new FuncIntervalAction(() =>
                {
                    featureNode.Parent.RemoveChild(featureNode, ComponentRemoveMode.Dispose);
                    featureNode.Dispose();
                    featureNode = null;

                }, true)
                );
        }

        private Node BuildFeatureScene()
        {
            var featureNode = _contentManager.Load<Node>(_featureSceneName, null);
            if (featureNode != null)
            {
                featureNode.DrawOrder = int.MaxValue; //no overlap by feature
                // A state machine is created when the scene has none, so the default and anim
                // events sent to it have a target.
                if (featureNode.StateMachine == null)
                {
                    featureNode.StateMachine = new ExclusiveState();
                }
                featureNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                // The node stays hidden until its flight sequence attaches and shows it, because
                // it is built before its staggered start.
                featureNode.Visible = false;
                featureNode.Active = true;
            }
            return featureNode;
        }

        private void AddStaticAnimationIcons(List<Line> lines)
        {
            // Distinct keeps an icon shared by several lines from getting the component twice.
            // RemoveStaticAnimationIcons must receive the same lines to clear every icon.
            lines
                .SelectMany(l => l.IconsIndexes)
                .Distinct()
                .SelectMany(p => _reelsEngine.IconAnimationHelper.GetEntities(p))
                .ForEach(e => e.AddComponent("ShowStaticAnimation", true));
        }

        private void RemoveStaticAnimationIcons(List<Line> lines)
        {
            lines
                .SelectMany(l => l.IconsIndexes)
                .Distinct()
                .SelectMany(p => _reelsEngine.IconAnimationHelper.GetEntities(p))
                .ForEach(e => e.RemoveComponent("ShowStaticAnimation"));
        }

        private AbstractAction GetSoundAction(List<Line> winLines)
        {
            AbstractIntervalAction regularSound = null;
            AbstractIntervalAction wildSound = null;

            // Uses the same priority rule as the sound choice in AllWinLinesAction, with -1
            // meaning no priority, but picks no stop sound.
            int priority = -1;
            foreach (var line in winLines)
            {
                // Создаем звуки для всех анимаций, чтобы сработал приоритет звуков.
                _winLineActionProvider.CreateActions(line, "anim");
                if ((regularSound == null || _winLineActionProvider.WinLineSoundPriority != -1) && _winLineActionProvider.WinLineRegularSoundAction != null)
                {
                    if (_winLineActionProvider.WinLineSoundPriority < priority && priority != -1 ||
                        (_winLineActionProvider.WinLineSoundPriority != -1 && priority == -1))
                    {
                        priority = _winLineActionProvider.WinLineSoundPriority;
                        regularSound = _winLineActionProvider.WinLineRegularSoundAction;
                    }

                    if (priority == -1)
                    {
                        regularSound = _winLineActionProvider.WinLineRegularSoundAction;
                    }
                }

                if (regularSound == null && wildSound == null && _winLineActionProvider.WinLineWildSoundAction != null)
                {
                    wildSound = _winLineActionProvider.WinLineWildSoundAction;
                }
            }

            // A regular sound beats a wild sound; with neither, the general win sound for all
            // lines plays.
            var result = regularSound ?? wildSound;
            return result ?? WinLineActionProvider.PlayWinSound(_reelSound, WinLines);
        }
    }
}
