/*
 * Animates a "connect" chain across a group of reel positions. Connect takes the first position on
 * reel 0 as the root and does a breadth-first search, limited to the given positions, to build a
 * tree of Connections, one per position. BuildContinuousLine then walks that tree recursively.
 * Each straight run of cells in one direction gets its own arrow scene, which shows, flies from
 * the run's first cell to its last and hides. Each turn starts a branch, delayed by the time
 * already spent on the run. Icons along the way play a connect animation and are replaced when it
 * ends. The shared lists usedNodes and usedIcons are drained as arrows hide and icons finish, and
 * the closing steps wait for both to be empty before stopping the connect sound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Connect
{
    public class Game184ConnectActionProvider : IConnectActionProvider
    {
        /// <summary>
        /// A step from a parent cell to a neighbouring child cell; Position is the child.
        /// </summary>
        struct ArrowMove
        {
            public int Position { get; }
            public Direction Direction { get; }

            public ArrowMove(int position, Direction direction)
            {
                Direction = direction;
                Position = position;
            }
        }

        /// <summary>
        /// A cell together with the direction being travelled through it; it is the key of the
        /// visited set, so a cell can be passed once per direction. Struct equality compares both
        /// fields.
        /// </summary>
        struct OrientedPosition
        {
            public int Position { get; }
            public Direction Direction { get; }

            public OrientedPosition(int position, Direction direction)
            {
                Position = position;
                Direction = direction;
            }
        }

        /// <summary>
        /// One tree node: Moves lists only the neighbours first discovered from Source during the
        /// search, so each non-root position appears in exactly one parent's Moves.
        /// </summary>
        struct Connection
        {
            public bool IsRoot { get; }
            public int Source { get; }
            public List<ArrowMove> Moves { get; }

            public Connection(int source, List<ArrowMove> moves, bool isRoot)
            {
                Source = source;
                Moves = moves;
                IsRoot = isRoot;
            }
        }

        enum Direction
        {
            Up,
            Down,
            Left,
            Right
        }

        /// <summary>
        /// Replaced on every Connect call. It is read only while the action is being built, so
        /// actions already returned are unaffected by later calls.
        /// </summary>
        private Dictionary<int, Connection> _connections;

        private readonly ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly FlyActionHelper _flyActionHelper;

        private int _showDuration;
        private int _flyDuration;

        private readonly Index _iconComponentIndex;
        private readonly ISoundInstance _connectSound;
        private readonly Index _drawableIndex;
        private readonly Node _rootNode;
        private readonly IConnectIconsReplacer _iconReplacer;

        /// <summary>
        /// Arrow angle in degrees: Right 0, Up 90, Left 180, Down -90. The throw arm is reached
        /// only by values outside the four members.
        /// </summary>
        private float DirectionToRotation(
            Direction direction) =>
            direction switch
            {
                Direction.Right => 0f,
                Direction.Left => 180f,
                Direction.Up => 90f,
                Direction.Down => -90f,
                _ => throw new NotImplementedException($"Unsupported direction {direction}")
            };

        private readonly string ConnectAnim = "connect";

        public Game184ConnectActionProvider(ServiceContainer serviceContainer)
        {
            _slotContentManagerProvider = serviceContainer.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>();
            _iconReplacer = serviceContainer.GetService<IConnectIconsReplacer>();
            _flyActionHelper = serviceContainer.GetService<IFlyActionHelper>() as FlyActionHelper;
            _reelsEngine = serviceContainer.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconComponentIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            _drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _rootNode = serviceContainer.GetService<reelengine.pcl.ISlotGame>().GameNode;
            var reelSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _connectSound = reelSoundModel.GetSoundInstance(ConnectAnim);
            LoadConstants();
        }

        /// <summary>
        /// Loads the arrow scene once just to read its "show" and "fly" state lengths, which set
        /// every delay in the line timing.
        /// </summary>
        private void LoadConstants()
        {
            var arrowNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetAdditionalContentManager(), "feature_arrow.scene");
            _showDuration = arrowNode.GetStateDuration("show");
            _flyDuration = arrowNode.GetStateDuration("fly");
        }

        /// <summary>
        /// Runs while the action is being built: each call loads a fresh arrow node and attaches
        /// it, visible, at the connect_{reel}_{line} anchor before anything plays. Recording it in
        /// usedNodes lets the closing wait in BuildContinuousLine know when every arrow is gone.
        /// </summary>
        private Node CreateArrowScene(int position, float rotation, List<Node> usedNodes)
        {
            var arrowNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetAdditionalContentManager(), "feature_arrow.scene");
            if (!arrowNode.IsInitialized)
            {
                arrowNode.Initialize();
            }

            var reel = _reelsEngine.GetReelByPosition(position);
            var line = _reelsEngine.GetLineByPosition(position);
            
            var containerPosition = _flyActionHelper.GetDestinationMovingScenePosition(_rootNode.FindById($"connect_{reel}_{line}"));
            _rootNode.AddChild(arrowNode);
            arrowNode.TransformModel.Angle = rotation;
            arrowNode.TransformModel.Position = containerPosition;
            arrowNode.DrawOrder = 750;
            arrowNode.Visible = true;
            
            usedNodes.Add(arrowNode);
            return arrowNode;
        }

        /// <summary>
        /// The icon at a position is animated by one caller at a time: while it is in usedIcons,
        /// later calls do nothing. It leaves the set when its connect state's enter action
        /// completes, or at once if the icon has no connect state.
        /// </summary>
        private AbstractAction AnimateIcon(int position, HashSet<int> usedIcons)
        {
            return new FuncIntervalAction(() =>
            {
                if (usedIcons.Contains(position))
                {
                }
                else
                {
                    usedIcons.Add(position);

                    var entity = _reelsEngine.GetReelStopedEntities(position).First();

                    var drawableIndex = entity.Get<int>(_drawableIndex);

                    _reelsEngine.StartAnimation(entity, ConnectAnim);
                    _connectSound.Play("play");

                    var node = entity.Get<Node>(_iconComponentIndex);
                    var state = node.StateMachine.FindStateById(ConnectAnim);

                    if (state == null)
                    {
                        usedIcons.Remove(position);
                        return;
                    }

                    // The handler is first declared as null so that the lambda can refer to itself
                    // and unsubscribe. It then stops the animation, frees the position and swaps
                    // the icon through the replacer.
                    Action onDone = null;
                    onDone = () =>
                    {
                        _reelsEngine.StopAnimation(entity, ConnectAnim);
                        usedIcons.Remove(position);
                        state.EnterAction.Done -= onDone;
                        _iconReplacer.Replace(entity);
                    };
                    state.EnterAction.Done += onDone;
                }
            });
        }

        private AbstractAction BuildContinuousLine(Connection connection)
        {
            var usedNodes = new List<Node>();
            var usedIcons = new HashSet<int>();
            var visitedPositions = new HashSet<OrientedPosition>();
            // A group with no neighbours of the root produces no animation, not even for the root
            // icon.
            if (connection.Moves.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            // The two conditions make the line last until every arrow has hidden (usedNodes empty)
            // and every icon animation has finished (usedIcons empty). Only then is the connect
            // sound stopped.
            return new SequenceAction(
                BuildContinuousLineInternal(connection, connection.Moves[0].Direction, visitedPositions, usedNodes, usedIcons),
                new ConditionAction(() => usedNodes.Count == 0),
                new ConditionAction(() => usedIcons.Count == 0),
                new FuncIntervalAction(() => _connectSound.Stop(""))
            );
        }
        
        private AbstractAction BuildContinuousLineInternal(Connection connection, Direction direction, ISet<OrientedPosition> visited, List<Node> usedNodes, HashSet<int> usedIcons)
        {
            var current = new OrientedPosition(connection.Source, direction);
            // A cell already entered in this direction ends the branch. This stops turn branches
            // from re-walking cells and also stops the walk from going back the way it came.
            if (connection.Moves.Count == 0 || visited.Contains(current))
            {
                return new EmptyIntervalAction(0);
            }
            
            visited.Add(current);
            
            var timeInterval = 0;
            var flyDuration = 0;
            var rotation = DirectionToRotation(direction);
            var inDirectionActions = new List<AbstractAction>();
            var branchActions = new List<AbstractAction>();
            
            var arrowNode = CreateArrowScene(connection.Source, rotation, usedNodes);
            
            inDirectionActions.Add(new ChangeStateAndWaitDurationAction(arrowNode, "show"));
            // timeInterval is the delay at which a turn taken from the current cell should start.
            // With show 300 and fly 200, a turn at the source waits 300, a turn one cell further
            // waits 500, and so on.
            timeInterval += _showDuration;

            Connection next = connection;
            Connection? nextOrNone;
            // Follows the chain of same-direction moves to extend one straight run. Moves in any
            // other direction become branches delayed by timeInterval. The tree has at most one
            // child per direction, so each pass advances by at most one cell.
            do
            {
                nextOrNone = null;
                foreach (var arrowMove in next.Moves)
                {
                    if (arrowMove.Direction != direction)
                    {
                        branchActions.Add(new SequenceAction(
                            new EmptyIntervalAction(timeInterval),
                            BuildContinuousLineInternal(next, arrowMove.Direction, visited, usedNodes,
                                usedIcons)));
                        continue;
                    }

                    // A same-direction move adds one "fly" state and that cell's icon animation to
                    // the run, and one fly duration to both the arrow flight and the branch delay.
                    nextOrNone = _connections[arrowMove.Position];
                    var orientedPosition = new OrientedPosition(nextOrNone.Value.Source, direction);
                    if (visited.Contains(orientedPosition))
                    {
                        continue;
                    }
                    visited.Add(orientedPosition);
                    inDirectionActions.Add(new SequenceAction(
                        new ChangeStateAndWaitDurationAction(arrowNode, "fly"), AnimateIcon(arrowMove.Position, usedIcons)));
                }

                // When no same-direction move was found, continue jumps to the loop condition,
                // which is now false, so next stays at the run's last cell.
                if (!nextOrNone.HasValue)
                {
                    continue;
                }
                next = nextOrNone.Value;
                flyDuration += _flyDuration;
                timeInterval += _flyDuration;
            } while (nextOrNone.HasValue);
            
            var flyAction = FlyArrowAction(arrowNode, connection.Source, next.Source, flyDuration);
            var hideArrowAction = HideArrowAction(arrowNode, usedNodes);
            
            var rootIconAction = connection.IsRoot ? AnimateIcon(connection.Source, usedIcons) : new EmptyIntervalAction(0);
            // Three tracks run together: the arrow's state steps with icon animations, the delayed
            // branches, and the arrow's movement. The movement waits for the show state, then
            // flies over the summed fly time and hides.
            var lineAction = new ParallelAction(
                new SequenceAction(inDirectionActions),
                new ParallelAction(branchActions),
                new SequenceAction(
                    new EmptyIntervalAction(_showDuration),
                    flyAction,
                    hideArrowAction
                ));

            // The root icon is animated only on the top-level call; other runs start from a cell
            // whose icon the previous run already animated.
            return new SequenceAction(rootIconAction, lineAction);
        }

        /// <summary>
        /// The completion callback removes the scene and drains usedNodes, which releases the wait
        /// in BuildContinuousLine.
        /// </summary>
        private AbstractAction HideArrowAction(Node arrowNode, List<Node> usedNodes)
            => new FuncIntervalAction(() => arrowNode.SendEventWithCompleteAction("hide", () =>
            {
                _flyActionHelper.RemoveCreatedSceneFromSlot(arrowNode);
                usedNodes.Remove(arrowNode);
            }));

        private AbstractAction FlyArrowAction(Node arrowNode, int startPosition, int endPosition, int duration)
        {
            var reel = _reelsEngine.GetReelByPosition(startPosition);
            var line = _reelsEngine.GetLineByPosition(startPosition);
            var destinationPositionStart = _flyActionHelper.GetDestinationMovingScenePosition(_rootNode.FindById($"connect_{reel}_{line}"));
            var reelEnd = _reelsEngine.GetReelByPosition(endPosition);
            var lineEnd = _reelsEngine.GetLineByPosition(endPosition);
            var destinationPositionEnd = _flyActionHelper.GetDestinationMovingScenePosition(_rootNode.FindById($"connect_{reelEnd}_{lineEnd}"));
            // Sets linear interpolation on the shared helper, so arrows move in a straight line
            // between the two connect anchors.
            _flyActionHelper.InterpolationFunction = Pulse.Vector2D.LinearInterpolation;
            return _flyActionHelper.FlyAnimation(arrowNode, destinationPositionStart, destinationPositionEnd, duration);
        }

        /// <summary>
        /// Breadth-first search over up/down/left/right neighbours that appear in positions. A
        /// neighbour is marked visited when queued, so it gets only one parent. Checks run in the
        /// order down (line-1), up (line+1), left, right, and this order fixes the order of each
        /// node's Moves.
        /// </summary>
        private Dictionary<int, Connection> GetConnections(int rootPosition, IList<int?> positions)
        {
            var openList = new Queue<int>();
            var visited = new HashSet<int>();
            var closedList = new Dictionary<int, Connection>();
            openList.Enqueue(rootPosition);
            while (openList.Count > 0)
            {
                var position = openList.Dequeue();
                if (closedList.ContainsKey(position))
                {
                    continue;
                }
                
                var moves = new List<ArrowMove>();
                
                var reel = _reelsEngine.GetReelByPosition(position);
                var line = _reelsEngine.GetLineByPosition(position);

                // The unsigned subtraction gives the last reel index. With 5 reels it is 4, so a
                // cell on reel 4 has no right move.
                var reelCount = _reelsEngine.ReelConfig.ReelCount - 1u;
                var lineCount = _reelsEngine.ReelConfig.LineCount;
                if (line > 0)
                {
                    var moveDownPosition = _reelsEngine.GetPosition(reel, line - 1);
                    if (positions.Contains(moveDownPosition) && !visited.Contains(moveDownPosition))
                    {
                        openList.Enqueue(moveDownPosition);
                        visited.Add(moveDownPosition);
                        moves.Add(new ArrowMove(moveDownPosition, Direction.Down));
                    }
                }

                if (line < lineCount - 1)
                {
                    var moveUpPosition = _reelsEngine.GetPosition(reel, line + 1);
                    if (positions.Contains(moveUpPosition) && !visited.Contains(moveUpPosition))
                    {
                        openList.Enqueue(moveUpPosition);
                        visited.Add(moveUpPosition);
                        moves.Add(new ArrowMove(moveUpPosition, Direction.Up));
                    }
                }

                if (reel > 0)
                {
                    var moveLeftPosition = _reelsEngine.GetPosition(reel - 1, line);
                    if (positions.Contains(moveLeftPosition) && !visited.Contains(moveLeftPosition))
                    {
                        openList.Enqueue(moveLeftPosition);
                        visited.Add(moveLeftPosition);
                        moves.Add(new ArrowMove(moveLeftPosition, Direction.Left));
                    }
                }

                if (reel < reelCount)
                {
                    var moveRightPosition = _reelsEngine.GetPosition(reel + 1, line);
                    if (positions.Contains(moveRightPosition) && !visited.Contains(moveRightPosition))
                    {
                        openList.Enqueue(moveRightPosition);
                        visited.Add(moveRightPosition);
                        moves.Add(new ArrowMove(moveRightPosition, Direction.Right));
                    }
                }

                visited.Add(position);
                closedList.Add(position, new Connection(position, moves, position == rootPosition));
            }

            return closedList;
        }

        public AbstractAction Connect(IList<int?> positions)
        {
            // First throws when no position is on reel 0. Building the whole tree and action here
            // means all arrow scenes exist as soon as Connect returns.
            var rootPosition = positions.First(position => _reelsEngine.GetReelByPosition(position.Value) == 0);
            _connections = GetConnections(rootPosition.Value, positions);
            var rootConnection = _connections.Values.First(connection => connection.IsRoot);
            var actions = BuildContinuousLine(rootConnection);
            return actions;
        }
    }
}
