/*
 * Builds the win-line presentation for an N-ways slot game and adds an animation in which a
 * feature scene travels over selected win lines. On entering the Init state, the response's
 * "machineWinLines" position groups are cached. On each Update, the groups that match a winning
 * line of the current response become animations in which a scene glides from cell to cell along
 * the group. That render animation runs in parallel with the short win-line display, and the full
 * win-line display follows in sequence. Scenes are loaded on demand and reused through a pool,
 * which is refilled only when an animation reaches its final step.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game143NWaysLineActionWithRenderProvider : NWaysLineActionProvider
    {
        protected readonly ServiceContainer _container;
        protected readonly ReelsEngine _reelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected IGameResourcesProvider _gameResourceProvider;
        /// <summary>
        /// Static, so every instance shares one cache, and each entry into Init replaces it for all
        /// of them.
        /// </summary>
        protected static IList<List<int?>> _machineWinLines = new List<List<int?>>();
        /// <summary>
        /// Pool of idle scenes; pooled scenes stay attached under "contestMovingNode", so they are
        /// reused without being re-added to the tree.
        /// </summary>
        protected List<Node> _scenes;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// Only half of this node's bounding-rect size is used, to shift a cell's corner coordinate
        /// to its centre.
        /// </summary>
        private Node _icon_holder_0_0;
        private readonly Node _root;

        public Game143NWaysLineActionWithRenderProvider(ServiceContainer container, bool repeatWinLineSound = true) : base(container, repeatWinLineSound)
        {
            _container = container;
            _clientProperties = container.GetService<IClientProperties>();
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            // The cache is refreshed on every Init entry, so Update relies on Init having been
            // entered at least once before win lines are shown.
            _gameStateMachine.Init.Entered += InitOnEntered;
            _scenes = new List<Node>();
            // Both node lookups run once at construction, so the game node must already contain
            // these nodes by then.
            _icon_holder_0_0 = container.GetService<ISlotGame>().GameNode.FindById<Node>("slot_start_0");
            _root = Container.GetService<ISlotGame>().GameNode;
        }

        private void InitOnEntered()
        {
            // Caches the "machineWinLines" group from the Init response in a static field shared
            // by all instances; it becomes empty when the group or SpecialSymbolGroups is absent.
            _machineWinLines = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(arg => arg.Type == "machineWinLines")?.Positions2d ?? new List<List<int?>>();
        }

        /// <summary>
        /// Hands out an idle scene from the pool, or loads a new one when the pool is empty, so
        /// concurrent animations never share a scene.
        /// </summary>
        private Node CreateFsScene()
        {
            Node scene;
            if (_scenes.Count == 0)
            {
                var contentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
                var contentManager = contentManagerProvider.GetRootContentManager().GetByPath("slot/feature1.zip");
                scene = contentManager.Load<Node>("feature.scene");
                // The maximum draw order makes the scene draw after any sibling with a lower
                // order, so it appears on top.
                scene.DrawOrder = int.MaxValue;
                // Only freshly loaded scenes are attached; a reused scene keeps its place in the
                // tree from when it was first loaded.
                _root.FindById("contestMovingNode").AddChild(scene);
            }
            else
            {
                scene = _scenes.FirstOrDefault();
                _scenes.Remove(scene);
                return scene;
            }
            return scene;
        }

        /// <summary>
        /// Called only from the final step of a running animation, so a scene stays out of the pool
        /// for the animation's whole length.
        /// </summary>
        private void ReturnFsScene(Node fsScene)
        {
            _scenes.Add(fsScene);
        }

        protected virtual AbstractAction GetRenderAction()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            List<Line> winlines = response.WinLines;

            List<AbstractAction> winLinesAnimations = new List<AbstractAction>();
            // The leading empty action keeps the parallel list non-empty when no group matches.
            winLinesAnimations.Add(new EmptyIntervalAction());

            // A group matches when some win line's icon indexes all lie inside it and the line
            // starts at the group's first index; for example, group [0,6,12] matches line [0,6]
            // but not line [6,12].
            List<List<int?>> wildWinLines = _machineWinLines.Where(x => winlines.Any(line =>
                line.IconsIndexes.All(p => x.Contains(p)) && x.FirstOrDefault() == line.IconsIndexes.FirstOrDefault()))
                .ToList();

            // Every animation here is built before any of them runs, so each CreateFsScene call
            // happens before any scene returns to the pool, and each group gets its own scene.
            foreach (List<int?> winLine in wildWinLines)
            {
                winLinesAnimations.Add(CreateAnimationForWinline(winLine));
            }

            AbstractAction action = new ParallelAction(winLinesAnimations);

            return action;
        }

        /// <summary>
        /// The time at a constant 1000 px/s, in milliseconds; for example, (0,0) to (300,400) is
        /// 500 px, giving 500 ms.
        /// </summary>
        private int GetDuration(Vector2D from, Vector2D to)
        {
            var speed = 1000; //pixel per second
            var dx = Math.Abs(from.X - to.X);
            var dy = Math.Abs(from.Y - to.Y);
            var dist = Math.Sqrt(dx * dx + dy * dy);
            return (int)Math.Round(dist / speed * 1000);
        }

        /// <summary>
        /// Chains moves for the scene through the group's positions in order: an entry from 150 px
        /// outside the first cell, one segment per consecutive pair, and an exit 150 px past the
        /// last cell. These moves are wrapped between the scene's "anim" and "default" events.
        /// </summary>
        protected virtual AbstractAction CreateAnimationForWinline(List<int?> winPositions)
        {
            var slotLocation = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            var SlotNode = slotLocation.SlotNode;

            var response = _gameStateMachine.CurrentResponse;

            var fsScene = CreateFsScene();
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            // Iterates over consecutive pairs; with fewer than two positions no moves are added,
            // and only the state events and pauses run.
            for (int i = 0; i < winPositions.Count() - 1; i++)
            {
                //offset
                int fromX = (int)(winPositions[i] % _reelEngine.ReelConfig.ReelCount);
                // Positions are flat row-major indexes; with 5 reels, index 12 decodes to column 2
                // and row 2.
                int fromY = (int)(winPositions[i] / _reelEngine.ReelConfig.ReelCount);
                var fromOffset = _reelEngine.InternalConfig.ReelsOffset[fromX];
                // The cell's corner is the column times the symbol width plus that reel's offset
                // plus the first slot child's position, with the rows done likewise, then shifted
                // by the animated-icons holder position.
                Vector2D from = new Vector2D(
                    _reelEngine.ReelConfig.SymbolSize.X * fromX + fromOffset.X + slotLocation.SlotNode.Children[0].TransformModel.Position.X,
                    _reelEngine.ReelConfig.SymbolSize.Y * fromY + fromOffset.Y + slotLocation.SlotNode.Children[0].TransformModel.Position.Y) + slotLocation.AnimIconsHolder.TransformModel.Position;

                // The same decoding, applied to the next position in the group.
                int toX = (int)(winPositions[i + 1] % _reelEngine.ReelConfig.ReelCount);
                int toY = (int)(winPositions[i + 1] / _reelEngine.ReelConfig.ReelCount);
                var toOffset = _reelEngine.InternalConfig.ReelsOffset[toX];
                Vector2D to = new Vector2D(
                    _reelEngine.ReelConfig.SymbolSize.X * toX + toOffset.X + slotLocation.SlotNode.Children[0].TransformModel.Position.X,
                    _reelEngine.ReelConfig.SymbolSize.Y * toY + toOffset.Y + slotLocation.SlotNode.Children[0].TransformModel.Position.Y) + slotLocation.AnimIconsHolder.TransformModel.Position;

                // Only on the first pair is an entry move added, sliding the scene into the first
                // cell.
                if (i == 0)
                {
                    int offsetX = 150;

                    // When the group's first column is to the right of its last, the line runs
                    // right to left, so the entry comes from the right instead.
                    if (winPositions.FirstOrDefault() % (int)_reelEngine.ReelConfig.ReelCount > winPositions.LastOrDefault() % (int)_reelEngine.ReelConfig.ReelCount) offsetX = -150;

                    // The start and end differ only by offsetX, so the distance is 150 px and the
                    // duration works out to 150 ms.
                    int duration = GetDuration(new Vector2D(from.X * SlotNode.Children[0].TransformModel.Scale.X - offsetX,
                                               from.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2),
                                               new Vector2D(from.X * SlotNode.Children[0].TransformModel.Scale.X,
                                               from.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2));

                    var actionMoveToFrom = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = duration,
                        StartValue = new Vector2D(from.X * SlotNode.Children[0].TransformModel.Scale.X - offsetX,
                                     from.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2),
                        EndValue = new Vector2D(from.X * SlotNode.Children[0].TransformModel.Scale.X,
                                   from.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2),
                        InterpolateFunction = Vector2D.LinearInterpolation,
                    };
                    // The scene is placed at the entry start right away, so that it does not show
                    // at its previous position before the first tick.
                    fsScene.TransformModel.Position = new Vector2D(from.X * SlotNode.Children[0].TransformModel.Scale.X - offsetX,
                                  from.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2);
                    // Every move action writes its interpolated value straight into the scene
                    // position, so the moves must run one after another.
                    actionMoveToFrom.ValueChange += pos => { fsScene.TransformModel.Position = pos; };
                    actions.Add(actionMoveToFrom);
                }
                

                // Both ends are scaled by the first slot child's scale and offset by half of
                // "slot_start_0" to reach cell centres.
                int duration1 = GetDuration(new Vector2D(from.X * SlotNode.Children[0].TransformModel.Scale.X,
                                           from.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2),
                                           new Vector2D(to.X * SlotNode.Children[0].TransformModel.Scale.X,
                                           to.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2));

                var moveAction = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = duration1,
                    StartValue = new Vector2D(from.X * SlotNode.Children[0].TransformModel.Scale.X,
                                 from.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2),
                    EndValue = new Vector2D(to.X * SlotNode.Children[0].TransformModel.Scale.X,
                               to.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                };
                moveAction.ValueChange += pos => { fsScene.TransformModel.Position = pos; };
                actions.Add(moveAction);

                // This is true only on the last iteration, which adds the exit move.
                if (i + 2 == winPositions.Count())
                {
                    int offsetX = 150;
                    if (winPositions.FirstOrDefault() % (int)_reelEngine.ReelConfig.ReelCount > winPositions.LastOrDefault() % (int)_reelEngine.ReelConfig.ReelCount) offsetX = -150;
                    // The fixed 150 ms matches the entry's 150 px at 1000 px/s, and offsetX keeps
                    // the exit in the same direction as the travel.
                    var moveActionEnd = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = 150,
                        StartValue = new Vector2D(to.X * SlotNode.Children[0].TransformModel.Scale.X,
                                     to.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2),
                        EndValue = new Vector2D(to.X * SlotNode.Children[0].TransformModel.Scale.X + offsetX,
                                   to.Y * SlotNode.Children[0].TransformModel.Scale.Y) + new Vector2D((float)_icon_holder_0_0.BoundingRect.Width / 2, (float)_icon_holder_0_0.BoundingRect.Height / 2),
                        InterpolateFunction = Vector2D.LinearInterpolation,
                    };
                    moveActionEnd.ValueChange += pos => { fsScene.TransformModel.Position = pos; };
                    actions.Add(moveActionEnd);
                }
            }

            // The order is: switch the scene to "anim", run every move, pause 200 ms, reset the
            // scene to "default" and pool it, then pause 200 ms.
            var completeAction = new SequenceAction(new AbstractAction[]
            {
                new FuncIntervalAction(() => { fsScene.StateMachine.SendEvent(new ParamEvent<string>("anim")); }, true),
                new SequenceAction(actions),
                new EmptyIntervalAction(200),
                new FuncIntervalAction(() =>
                {
                    fsScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    // After this step the scene can be handed out again by the next CreateFsScene.
                    ReturnFsScene(fsScene);
                }, true),
                new EmptyIntervalAction(200)
            });

            // The result is the whole sequence preceded by an empty action.
            List<AbstractAction> actionList = new List<AbstractAction>();
            actionList.Add(new EmptyIntervalAction());
            actionList.Add(completeAction);
            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Rebuilds all three win-line actions from the base state on each call, attaching the
        /// render animation only when it is enabled.
        /// </summary>
        public override void Update
        (
            IReelSoundModel reelSound,
            List<Line> winLines,
            List<List<int>> viewReels,
            IList<ReelWinPostion> winPositions,
            IList<SpecialSymbolGroup
            > specialSymbolGroups,
            ISpinConfig spinConfig
        )
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);
            AbstractAction action = new EmptyIntervalAction();
            // The property is read under the name shown and defaults to true; during fast spins,
            // only the empty action is used.
            if (_clientProperties.Get("machines.game144AnimatedWinLinesEnabled", true) && !(_fastSpinsProvider.IsFastSpinsActive))
            {
                action = GetRenderAction();
            }
            // The short display and the render animation start together, so the scenes travel
            // while the short win lines show.
            var shortWinLineAction = new ParallelAction(new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig), action);
            var winLineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialLineAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");
            // The full win-line display starts only after the short display and the render
            // animation have both ended.
            WinLineAction = new SequenceAction(new AbstractAction[] { shortWinLineAction, winLineAction });
            ShortWinLineAction = shortWinLineAction;
            SpecialLineAction = specialLineAction;
        }
    }
}
