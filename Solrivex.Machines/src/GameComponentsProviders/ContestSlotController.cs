/*
 * Sets up, on each init, a slide of the game, background, logo and optionally bonus and HUD nodes
 * to the right by half the contest view's width, and a matching slide back. Both slides are built
 * from the nodes' positions at init time and started from the contest controller's started and
 * ended events. Setup happens only when the game controller has both composite game and composite
 * contest children and the display's nearest aspect is 16:9. A shared _moved flag keeps the two
 * slides alternating so offsets do not pile up.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Contests.Controllers;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Solrivex.Common.Services;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ContestSlotController : StateMachineListener
    {
        /// <summary>
        /// True after the slide-out has run and false after the slide-back; the contest event
        /// handlers read it to choose whether a slide may start.
        /// </summary>
        private bool _moved;
        /// <summary>
        /// Decides whether the bonus node takes part in both slides; it comes from the constructor
        /// and defaults to true.
        /// </summary>
        private bool _moveBonus;
        /// <summary>
        /// Runs the slide-out, while _endActivator runs the slide-back; both are rebuilt on every
        /// init that passes the controller check.
        /// </summary>
        ActionActivator _activator;
        ActionActivator _endActivator;

        public ContestSlotController(ServiceContainer container, bool moveBonus = true) : base(container)
        {
            _moveBonus = moveBonus;
        }

        public override void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Reset on each init so the next contest start is treated as coming from the home
            // position.
            _moved = false;
            var game = Container.GetService<GameOperation>().Controller;
            // Without a composite game controller or a composite contest controller no contest can
            // be shown, so no animations or handlers are set up.
            if (!game.HasChild<CompositeGameController>() || !game.HasChild<CompositeContestController>())
            {
                return;
            }

            var contestController = game.GetChild<CompositeContestController>();
            // Nodes with these ids are used without null checks, so the scene needs them;
            // bonusNode and hudNode are only read when _moveBonus and MoveHudOnContests allow it.
            var gameNode = Container.GetService<ISlotGame>().GameNode.FindById("contestMovingNode");
            var bonusNode = Container.GetService<ISlotGame>().GameNode.FindById("bonusMovingNode");
            var bgNode = Container.GetService<ISlotGame>().GameNode.FindById("bgMovingNode");
            var logoNode = Container.GetService<ISlotGame>().GameNode.FindById("logoMovingNode");
            var hudNode = Container.GetService<ISlotGame>().GameNode.FindById("hudMovingNode");
            var displayConfigurationNode = Container.GetService<IDisplayConfigurationGame>();
            // The provider is cast with as and only read for MoveHudOnContests, so it must be a
            // SolrivexGameResourcesProvider whenever the 16:9 branch runs.
            var provider = Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            // Both activators are tied to the game of gameNode, not to the contest controller.
            _activator = new ActionActivator(gameNode.Game);
            _endActivator = new ActionActivator(gameNode.Game);

            var movePlayListList = new List<AbstractIntervalAction>();
            var backPlayListList = new List<AbstractIntervalAction>();

            // Only 16:9 layouts get animations; on other aspects the activators keep no Action and
            // no contest handlers are added, so contests move nothing.
            if (displayConfigurationNode.DisplayConfiguration.GetNearestAspect() == AspectType.Ratio16X9)
            {
                // Start and end values are fixed now from the current position; for example a node
                // at X=100 with a contest view 400 wide slides from (100, Y) to (300, Y), Y
                // unchanged.
                var game22 = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue = gameNode.TransformModel.Position,
                    EndValue =
                            new Vector2D(gameNode.TransformModel.Position.X + contestController.GetChild<ContestController>().View.BoundingRect.Width /2,
                            gameNode.TransformModel.Position.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };

                // Each interpolated value is written straight into the node's position, which is
                // what actually moves the node.
                game22.ValueChange += (pos => { gameNode.TransformModel.Position = pos; });
                movePlayListList.Add(game22);

                if (_moveBonus)
                {
                    var game32 = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = 500,
                        StartValue = bonusNode.TransformModel.Position,
                        EndValue =
                            new Vector2D(bonusNode.TransformModel.Position.X +
                                         contestController.GetChild<ContestController>().View.BoundingRect.Width / 2,
                                bonusNode.TransformModel.Position.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };

                    game32.ValueChange += (pos => { bonusNode.TransformModel.Position = pos; });
                    movePlayListList.Add(game32);
                }

                // game22 is reused for the background node; the earlier action is already in the
                // list, so reassigning the variable does not drop it.
                game22 = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue = bgNode.TransformModel.Position,
                    EndValue =
                            new Vector2D(bgNode.TransformModel.Position.X + contestController.GetChild<ContestController>().View.BoundingRect.Width / 2,
                            bgNode.TransformModel.Position.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };

                game22.ValueChange += (pos => { bgNode.TransformModel.Position = pos; });
                movePlayListList.Add(game22);

                game22 = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue = logoNode.TransformModel.Position,
                    EndValue =
                            new Vector2D(logoNode.TransformModel.Position.X + contestController.GetChild<ContestController>().View.BoundingRect.Width / 2,
                            logoNode.TransformModel.Position.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };

                game22.ValueChange += (pos => { logoNode.TransformModel.Position = pos; });
                movePlayListList.Add(game22);

                // The HUD is checked against the same flag in both lists, so a HUD that slides out
                // also slides back.
                if (provider.MoveHudOnContests)
                {
                    var hud22 = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = 500,
                        StartValue = hudNode.TransformModel.Position,
                        EndValue =
                            new Vector2D(hudNode.TransformModel.Position.X +
                                         contestController.GetChild<ContestController>().View.BoundingRect.Width/2,
                                hudNode.TransformModel.Position.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };

                    hud22.ValueChange += (pos => { hudNode.TransformModel.Position = pos; });
                    movePlayListList.Add(hud22);
                }

                // This action in the parallel set records that the slide-out has run.
                movePlayListList.Add(new FuncIntervalAction(() => _moved = true, true));

                // Mirrors the slide-out: it starts at the offset position worked out from the
                // init-time position and ends at that init-time position, so with the example
                // above it goes from (300, Y) back to (100, Y).
                var backInterpolation = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue =
                            new Vector2D(gameNode.TransformModel.Position.X + contestController.GetChild<ContestController>().View.BoundingRect.Width/2,
                            gameNode.TransformModel.Position.Y),
                    EndValue = gameNode.TransformModel.Position,
                    InterpolateFunction = Vector2D.LinearInterpolation
                };

                backInterpolation.ValueChange += (pos => { gameNode.TransformModel.Position = pos; });
                backPlayListList.Add(backInterpolation);

                // Same _moveBonus check as the slide-out, keeping the bonus node's out and back
                // moves paired.
                if (_moveBonus)
                {
                    backInterpolation = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = 500,
                        StartValue = new Vector2D(bonusNode.TransformModel.Position.X + contestController.GetChild<ContestController>().View.BoundingRect.Width / 2,
                            bonusNode.TransformModel.Position.Y),
                        EndValue = bonusNode.TransformModel.Position,
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };

                    backInterpolation.ValueChange += (pos => { bonusNode.TransformModel.Position = pos; });
                    backPlayListList.Add(backInterpolation);
                }

                backInterpolation = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue = new Vector2D(bgNode.TransformModel.Position.X + contestController.GetChild<ContestController>().View.BoundingRect.Width/2,
                        bgNode.TransformModel.Position.Y),
                    EndValue = bgNode.TransformModel.Position,
                    InterpolateFunction = Vector2D.LinearInterpolation
                };

                backInterpolation.ValueChange += (pos => { bgNode.TransformModel.Position = pos; });
                backPlayListList.Add(backInterpolation);

                backInterpolation = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue = new Vector2D(logoNode.TransformModel.Position.X + contestController.GetChild<ContestController>().View.BoundingRect.Width/2,
                        logoNode.TransformModel.Position.Y),
                    EndValue = logoNode.TransformModel.Position,
                    InterpolateFunction = Vector2D.LinearInterpolation
                };

                backInterpolation.ValueChange += (pos => { logoNode.TransformModel.Position = pos; });
                backPlayListList.Add(backInterpolation);

                if (provider.MoveHudOnContests)
                {
                    backInterpolation = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = 500,
                        StartValue =
                            new Vector2D(hudNode.TransformModel.Position.X +
                                         contestController.GetChild<ContestController>().View.BoundingRect.Width/2,
                                hudNode.TransformModel.Position.Y),
                        EndValue = hudNode.TransformModel.Position,
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };

                    backInterpolation.ValueChange += (pos => { hudNode.TransformModel.Position = pos; });
                    backPlayListList.Add(backInterpolation);
                }

                // This action in the parallel set clears the flag so the next contest start can
                // slide out again.
                backPlayListList.Add(new FuncIntervalAction(() => _moved = false, true));

                // Each list becomes one ParallelIntervalAction, so all nodes in a list move
                // together over the same duration.
                _activator.Action = new ParallelIntervalAction(movePlayListList);
                _endActivator.Action = new ParallelIntervalAction(backPlayListList);
                // The slide-out starts only when the nodes are not already moved, so a repeated
                // start event cannot push them a second half-width to the right.
                contestController.OnContestStarted += () => {
                    if (_moved == false)
                        _activator.Start();
                };

                // The slide-back runs only after a slide-out, so an end event without a prior
                // start leaves the nodes where they are.
                contestController.OnContestEnded += () =>
                {
                    if (_moved)
                        _endActivator.Start();
                };
            }
        }
    }
}
