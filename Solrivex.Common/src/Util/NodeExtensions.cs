/*
 * Extension helpers for a scene graph of nodes and their hierarchical state machines: visibility
 * and initialization checks up the parent chain, tree walks, coordinate conversion between
 * ancestors, and state queries and events. State events carry the target state id as a
 * ParamEvent<string> payload, and queries search active states recursively through nested
 * BaseState children. The "Marshal" variants route work through ContextMarshaller with the node's
 * Game, so state machine access can be run from other threads. SendEventAndWait builds on
 * SendEventWithCompleteAction, which temporarily wraps a state's enter action so a callback fires
 * once that action finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Graphics;
using Pulse.Renderers;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.Common.Util
{
    public static class NodeExtensions
    {
        /// <summary>
        /// Hands the action to ContextMarshaller.MarshalAsync, keyed by the node's Game.
        /// </summary>
        public static void MarshalAsync(this BaseNode node, Action action)
        {
            ContextMarshaller.MarshalAsync(node.Game, action);
        }


        /// <summary>
        /// Same as MarshalAsync but through ContextMarshaller.Marshal; AnyActiveStateMarshal and
        /// StateInMarshal read their result right after this returns.
        /// </summary>
        public static void Marshal(this BaseNode node, Action action)
        {
            ContextMarshaller.Marshal(node.Game, action);
        }

        /// <summary>
        /// True if this node or any ancestor has Hidden set; the recursion stops at the first
        /// hidden node or at the root.
        /// </summary>
        public static bool ReallyHidden(this BaseNode node)
        {
            if (node.Hidden)
            {
                return true;
            }
            else
            {
                if (node.Parent == null)
                {
                    return false;
                }
                return node.Parent.ReallyHidden();
            }
        }

        /// <summary>
        /// True only when this node and every ancestor up to the root report IsInitialized; the
        /// first uninitialized one ends the walk with false.
        /// </summary>
        public static bool ReallyInitialized(this BaseNode node)
        {
            if (!node.IsInitialized)
            {
                return false;
            }
            else
            {
                if (node.Parent == null)
                {
                    return true;
                }
                return node.Parent.ReallyInitialized();
            }
        }

        /// <summary>
        /// Rebuilds the Effect of this node and its Node descendants without the IMask interface.
        /// </summary>
        public static void RemoveMask(this Node node)
        {
            InnerRemoveMask(node);
            node.Traverse<Node>((Node item) => InnerRemoveMask(item));
        }

        /// <summary>
        /// Asks the render support's EffectRegistrator for a new effect built from the current
        /// interface list minus IMask; nodes with no Effect are left alone.
        /// </summary>
        private static void InnerRemoveMask(Node node)
        {
            if (node.Effect != null)
            {
                node.Effect = node.RenderSupport.EffectRegistrator.CreateEffect(node.Effect.ImplementedInterfaces.Where(t => t != typeof(IMask)).ToList());
            }
        }

        /// <summary>
        /// Not an extension method; its signature fits a touch handler. A hidden or invisible node,
        /// or a CancelTouchEvent, leaves the event unaccepted.
        /// </summary>
        public static void AcceptTouch(Node sender, AbstractTouchEvent e)
        {
            if (!sender.Hidden && sender.Visible && !(e is CancelTouchEvent))
            {
                e.Accept();
            }
        }

        /// <summary>
        /// The check uses the recursive active-state search, so a matching state nested at any
        /// depth suppresses the event.
        /// </summary>
        public static void SendEventIfNeeded(this Node node, string stateId)
        {
            if (!node.StateMachine.AnyActiveState(st => st.Id == stateId))
            {
                node.SendEvent(stateId);
            }
        }

        /// <summary>
        /// The state id is used directly as the event payload.
        /// </summary>
        public static void SendEvent(this Node node, string stateId)
        {
            node.StateMachine.SendEvent(new ParamEvent<string>(stateId));
        }

        public static void MarshalEvent(this Node node, string stateId)
        {
            ContextMarshaller.Marshal(node.Game, () => node.SendEvent(stateId));
        }

        /// <summary>
        /// Completes once the target state's enter action has run, or at once if the state is
        /// already active. If the state is never entered, the awaited task never completes.
        /// </summary>
        public static async Task SendEventAndWait(this Node node, string stateId, bool marshal = false)
        {
            Log.Trace($"SendEventAndWait start {node.Id ?? "NO_ID"}: {stateId}");
            // TrySetResult is used so a second completion signal is ignored instead of throwing.
            var completion = new TaskCompletionSource<bool>();
            if (marshal)
            {
                node.MarshalEventWithCompleteAction(stateId, () => completion.TrySetResult(true));
            }
            else
            {
                node.SendEventWithCompleteAction(stateId, () => completion.TrySetResult(true));
            }
            // ConfigureAwait(false) means the end trace may run on a thread other than the
            // caller's.
            await completion.Task.ConfigureAwait(false);
            Log.Trace($"SendEventAndWait end {node.Id ?? "NO_ID"}: {stateId}");
        }

        public static void MarshalEventWithCompleteAction(this Node node, string stateId, Action onComplete)
        {
            ContextMarshaller.Marshal(node.Game, () => node.SendEventWithCompleteAction(stateId, onComplete));
        }

        /// <summary>
        /// When the state is already active the callback runs immediately with a warning, since no
        /// enter action would fire.
        /// </summary>
        public static void SendEventWithCompleteAction(this Node node, string stateId, Action onComplete)
        {
            if (node.AnyActiveState(stateId))
            {
                Log.Warn($"SendEventWithCompleteAction: node {node.Id ?? "NULL_ID"} is already in state {stateId}");
                onComplete();
            }
            else
            {
                var state = node.StateMachine.FindStateById(stateId);

                // The existing enter action is kept so it can be restored after this one entry.
                var action = state.EnterAction as AbstractIntervalAction;

                // The original action runs first, then the func action puts the original back
                // before calling onComplete, so the wrapper applies to a single entry only.
                state.EnterAction = new SequenceIntervalAction(
                    action,
                    new FuncIntervalAction(() =>
                    {
                        state.EnterAction = action;
                        onComplete();
                    }, true));

                node.StateMachine.SendEvent(new ParamEvent<string>(stateId));
            }
        }

        /// <summary>
        /// Searches ancestors only, nearest first; the node itself is never returned, and null
        /// means no ancestor has that type.
        /// </summary>
        public static TParent GetParent<TParent>(this BaseNode node) where TParent : BaseNode
        {
            while (node.Parent != null)
            {
                if (node.Parent is TParent)
                {
                    return (TParent)node.Parent;
                }

                node = node.Parent;
            }

            return null;
        }

        /// <summary>
        /// Returns the lowest node shared by both ancestor chains, counting each node itself, so if
        /// node is an ancestor of otherNode it returns node. Null means they sit in different
        /// trees.
        /// </summary>
        public static BaseNode GetCommonParent(this BaseNode node, BaseNode otherNode)
        {
            var nodes = new List<BaseNode>();

            while (otherNode != null)
            {
                nodes.Add(otherNode);
                otherNode = otherNode.Parent;
            }

            while (node != null)
            {
                if (nodes.Contains(node))
                {
                    return node;
                }

                node = node.Parent;
            }

            return null;
        }

        /// <summary>
        /// Position of this node's scaled center expressed in the ancestor's coordinate space.
        /// </summary>
        public static Vector2D CenterPositionToParent(this BaseNode node, BaseNode parent)
        {
            return AdjustedPositionToParent(node, parent, node.GetCenter());
        }

        public static Vector2D PositionToParent(this BaseNode node, BaseNode parent)
        {
            return AdjustedPositionToParent(node, parent, Vector2D.Zero);
        }

        /// <summary>
        /// Walks from node up to parent, recomputes world parameters on copies of each transform,
        /// and returns the first node's world position relative to parent. Example: for A under B
        /// under P, nodes is [A, B]; B's copy is computed alone (so relative to P), then A's copy
        /// against B's.
        /// </summary>
        public static Vector2D AdjustedPositionToParent(this BaseNode node, BaseNode parent, Vector2D firstNodePositionAdjustment)
        {
            var nodes = new List<BaseNode>();

            // A node asked for its position in itself gets zero, and the adjustment is not
            // applied.
            if (node == parent)
            {
                return Vector2D.Zero;
            }
            else if (node.Parent == null)
            {
                throw new InvalidOperationException("Node is not a descendant of parent");
            }
            else
            {
                // The loop stops at parent or at the root; reaching the root without meeting
                // parent means parent is not an ancestor.
                do
                {
                    nodes.Add(node);
                    node = node.Parent;
                }
                while (node.Parent != null && node != parent);


                if (node != parent)
                {
                    throw new InvalidOperationException("Node is not a descendant of parent");
                }
                else
                {
                    // Copies are used so the live nodes' transform models are not recalculated.
                    var models = nodes.Select(n => CloneTransformModel(n.TransformModel)).ToList();
                    // The adjustment shifts the starting node's local position, e.g. its center
                    // offset from CenterPositionToParent.
                    models[0].Position += firstNodePositionAdjustment;

                    // Goes from the topmost node downward so each copy is computed after the one
                    // it depends on.
                    for (int i = models.Count - 1; i >= 0; i--)
                    {
                        if (i == models.Count - 1)
                        {
                            models[i].CalculateWorldParams();
                        }
                        else
                        {
                            models[i].CalculateWorldParams(models[i + 1]);
                        }
                    }

                    return models[0].WorldPosition;
                }
            }
        }

        /// <summary>
        /// Both dirty flag sets are set to All so CalculateWorldParams recomputes everything on the
        /// copy.
        /// </summary>
        private static TransformModel CloneTransformModel(TransformModel model)
        {
            return new TransformModel()
            {
                Angle = model.Angle,
                Color = model.Color,
                Dirty = TransformModel.DirtyFlags.All,
                Origin = model.Origin,
                Position = model.Position,
                Scale = model.Scale,
                Skew = model.Skew,
                TimeScale = model.TimeScale,
                WorldDirty = TransformModel.DirtyFlags.All,
            };
        }

        /// <summary>
        /// Chains the node's transform with every ancestor's, maps the scaled local center through
        /// it, and adds the node's world position.
        /// </summary>
        public static Vector2D GetNodeCenter(this Node button)
        {
            var center = GetCenter(button);
            var matrix = button.TransformModel.Transform;
            var parent = button as BaseNode;
            while (parent.Parent != null)
            {
                parent = parent.Parent;
                matrix = Matrix2D.Multiply(matrix, parent.TransformModel.Transform);
            }
            center = Matrix2D.Multiply(matrix, center);

            return button.GetWorldPosition() + center;
        }

        /// <summary>
        /// Uses BoundingRect when it has any size, else a Node's TouchableArea. Example: X 0, Width
        /// 100, Scale.X 2 gives center X (0 + 50) * 2 = 100.
        /// </summary>
        public static Vector2D GetCenter(this BaseNode baseNode)
        {
            if (baseNode.BoundingRect.Width != 0 || baseNode.BoundingRect.Height != 0)
            {
                return new Vector2D((baseNode.BoundingRect.X + baseNode.BoundingRect.Width / 2f) * baseNode.TransformModel.Scale.X, (baseNode.BoundingRect.Y + baseNode.BoundingRect.Height / 2f) * baseNode.TransformModel.Scale.Y);
            }

            if (baseNode is Node node)
            {
                return new Vector2D((node.TouchableArea.X + node.TouchableArea.Width / 2f) * baseNode.TransformModel.Scale.X, (node.TouchableArea.Y + node.TouchableArea.Height / 2f) * baseNode.TransformModel.Scale.Y);
            }

            return Vector2D.Zero;
        }

        /// <summary>
        /// A world position within 0.001 of the origin is treated as unset, so local positions are
        /// summed while climbing. Example: a child at local (10, 0) with world (0, 0) under a
        /// parent whose world position is (100, 50) gives (110, 50).
        /// </summary>
        public static Vector2D GetWorldPosition(this BaseNode button)
        {
            var buttonPos = Vector2D.Zero;

            while (button.Parent != null && Vector2D.Distance(button.TransformModel.WorldPosition, Vector2D.Zero) < 0.001)
            {
                buttonPos += button.TransformModel.Position;
                button = button.Parent;
            }

            return button.TransformModel.WorldPosition + buttonPos;
        }

        /// <summary>
        /// Follows Parent links to the top; a node without a parent is its own root.
        /// </summary>
        public static BaseNode GetRoot(this BaseNode node)
        {
            var root = node;

            while (root.Parent != null)
            {
                root = root.Parent;
            }

            return root;
        }

        /// <summary>
        /// Pre-order walk: the root is visited before its children, and every child is descended
        /// into even when it is not of type T.
        /// </summary>
        public static void Traverse<T>(this BaseNode root, Action<T> routine) where T : BaseNode
        {
            if (root is T)
            {
                routine(root as T);
            }

            foreach (var child in root.Children)
            {
                Traverse(child, routine);
            }
        }

        /// <summary>
        /// Visits every Node of the subtree, for callers that pass an untyped lambda.
        /// </summary>
        public static void Traverse(this BaseNode root, Action<Node> routine)
        {
            root.Traverse<Node>(routine);
        }

        /// <summary>
        /// Depth-first over all child states; a child's own id is checked before its subtree, so
        /// the first match in child order wins.
        /// </summary>
        public static AbstractState GetChildState(this BaseState stateMachine, string id)
        {
            foreach (var child in stateMachine.Children)
            {
                if (child.Id == id)
                {
                    return child;
                }

                if (child is BaseState)
                {
                    var state = GetChildState((BaseState)child, id);
                    
                    if (state != null)
                    {
                        return state;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Pre-order over nested BaseState children only; the starting machine itself is not passed
        /// to the action.
        /// </summary>
        public static void ForeachChildState(this BaseState stateMachine, Action<BaseState> action)
        {
            foreach (var child in stateMachine.Children)
            {
                if (child is BaseState)
                {
                    BaseState state = (BaseState)child;
                    action(state);
                    ForeachChildState(state, action);
                }
            }
        }

        public static bool AnyActiveState(this BaseState stateMachine, string stateId)
        {
            return stateMachine.AnyActiveState(st => st.Id == stateId);
        }

        /// <summary>
        /// Substring match: "Idle" also matches an active state named "IdleLoop".
        /// </summary>
        public static bool StateContains(this BaseState stateMachine, string stateId)
        {
            return stateMachine.AnyActiveState(st => st.Id.Contains(stateId));
        }

        /// <summary>
        /// Runs the query through Marshal and returns the captured flag, which holds the answer
        /// only once the lambda has run.
        /// </summary>
        public static bool AnyActiveStateMarshal(this Node node, Func<AbstractState, bool> condition)
        {
            var res = false;
            ContextMarshaller.Marshal(node.Game, () =>
            {
                res = node.AnyActiveState(condition);
            });
            return res;
        }

        public static bool AnyActiveState(this Node node, Func<AbstractState, bool> condition)
        {
            var state = node.StateMachine.GetFirstActiveState(condition);
            return state != null;
        }

        /// <summary>
        /// True if any active state, at any depth, has one of the given ids; the check runs through
        /// Marshal.
        /// </summary>
        public static bool StateInMarshal(this Node node, params string[] states)
        {
            bool res = false;
            Marshal(node, () =>
            {
                res = node.AnyActiveState(st => states.Contains(st.Id));
            });
            return res;
        }

        public static bool StateIn(this Node node, params string[] states)
        {
            return node.AnyActiveState(st => states.Contains(st.Id));
        }

        public static bool AnyActiveState(this Node node, string stateId)
        {
            return node.AnyActiveState(st => st.Id == stateId);
        }

        public static bool AnyActiveStateMarshal(this Node node, string stateId)
        {
            return node.AnyActiveStateMarshal(st => st.Id == stateId);
        }

        public static bool StateContains(this Node node, string stateId)
        {
            return node.AnyActiveState(st => st.Id.Contains(stateId));
        }

        public static bool AnyActiveState(this BaseState stateMachine, Func<AbstractState, bool> condition)
        {
            var state = stateMachine.GetFirstActiveState(condition);
            return state != null;
        }

        /// <summary>
        /// For each active state, tests it, then searches its own active substates before moving to
        /// the next sibling.
        /// </summary>
        public static AbstractState GetFirstActiveState(this BaseState stateMachine, Func<AbstractState, bool> condition)
        {
            var states = stateMachine.GetActiveStates();
            foreach (var state in states)
            {
                if (condition(state))
                {
                    return state;
                }

                if (state is BaseState)
                {
                    var substate = ((BaseState)state).GetFirstActiveState(condition);
                    if (substate != null)
                    {
                        return substate;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Sends the activation event only when no active state at any depth already has this id.
        /// </summary>
        public static void ActivateStateIfNeeded(this BaseState stateMachine, string stateId)
        {
            if (!stateMachine.AnyActiveState(st => st.Id == stateId))
            {
                stateMachine.ActivateState(stateId);
            }
        }

        public static void ActivateState(this BaseState stateMachine, string stateId)
        {
            stateMachine.SendEvent(new ParamEvent<string>(stateId));
        }

        /// <summary>
        /// Builds a slash-separated path from the root, e.g. "Node/ButtonNode:play" for a button
        /// with Id "play" under an unnamed root.
        /// </summary>
        public static string GetNodeTreePath(this BaseNode node)
        {
            string nodeName = !String.IsNullOrEmpty(node.Id) ? node.GetDefaultNodeName() + ":" + node.Id : node.GetDefaultNodeName();
            return node.Parent != null ? node.Parent.GetNodeTreePath() + "/" + nodeName : nodeName;
        }

        /// <summary>
        /// Checks run in order and the first matching type decides the name; any other node is
        /// "Node".
        /// </summary>
        public static String GetDefaultNodeName(this BaseNode node)
        {
            if (node is AbstractButtonNode)
            {
                return "ButtonNode";
            }
            if (node is ProgressBarNode)
            {
                return "ProgressBarNode";
            }
            if (node is RenderTargetNode)
            {
                return "RenderTargetNode";
            }
            if (node is SpriteRendererNode)
            {
                return "SpriteNode";
            }
            if (node is TextRendererNode)
            {
                return "TextNode";
            }
            if (node is TextureRendererNode)
            {
                return "TextureNode";
            }

            return "Node";
        }

        /// <summary>
        /// Logger shared by SendEventAndWait and SendEventWithCompleteAction.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("NodeExtensions");

        /// <summary>
        /// amount is not clamped: 10, 20 and 0.25 give 12.5, while 1.5 gives 25.
        /// </summary>
        public static double LinearInterpolationDouble(double value1, double value2, float amount)
        {
            return value1 + (value2 - value1) * amount;
        }

        /// <summary>
        /// Centers the text plus the following collectibles inside the width of bgFieldSizeNode by
        /// shifting each from its default position.
        /// </summary>
        public static void AlignNodesByCenter(this BitmapTextNode prizeText, Node bgFieldSizeNode, List<Node> possibleCollectibles)
        {
            // Starting from default positions lets repeated calls recompute offsets instead of
            // adding to earlier ones.
            prizeText.TransformModel.Position = prizeText.TransformModel.DefaultPosition;


            if (possibleCollectibles != null)
            {
                foreach (var node in possibleCollectibles)
                {
                    node.TransformModel.Position = node.TransformModel.DefaultPosition;
                }
            }

            TextLineRenderer rend = prizeText.TextLineRenderer;

            // Text width is capped at the renderer size, then scaled by the text's X scale and
            // truncated to int.
            int textWidth = rend.TextBounds.Width;

            if (textWidth > rend.Size.Width)
            {
                textWidth = rend.Size.Width;
            }

            float text_XScaleFactor = prizeText.TransformModel.Scale.X;
            textWidth = (int)(textWidth * text_XScaleFactor);

            // Total width is text plus every collectible's bounding width, capped at the
            // background width.
            int fullPrizeFieldWidth = textWidth;

            if (possibleCollectibles != null)
            {
                foreach (Node possibleCollectible in possibleCollectibles)
                {
                    int clWidth = possibleCollectible.BoundingRect.Size.Width;
                    fullPrizeFieldWidth += clWidth;
                }
            }

            int prizeBgWidth = bgFieldSizeNode.BoundingRect.Size.Width;

            if (fullPrizeFieldWidth > prizeBgWidth)
            {
                fullPrizeFieldWidth = prizeBgWidth;
            }

            //Align Prizefield center releative to Prizebg center
            prizeText.TextLineRenderer.HorizontalAlignment = HAlignment.Center;
            // Example: background 300, text 100, two collectibles of 50 give total 200 and
            // alignCenter 50, so the text moves right by 50.
            float alignCenter = (prizeBgWidth - fullPrizeFieldWidth) / 2f;
            Vector2D pos = prizeText.TransformModel.Position;
            pos = new Vector2D(pos.X + alignCenter, pos.Y);
            prizeText.TransformModel.Position = pos;

            if (possibleCollectibles != null)
            {
                for (int i = 0; i < possibleCollectibles.Count; i++)
                {
                    int clWidth = possibleCollectibles[i].BoundingRect.Size.Width;
                    // Each collectible goes after the text, offset by its own width times its
                    // index; in the example above they move by 150 and 200.
                    float offset = alignCenter + textWidth + clWidth * i;

                    pos = possibleCollectibles[i].TransformModel.Position;
                    possibleCollectibles[i].TransformModel.Position = new Vector2D(pos.X + offset, pos.Y);
                }
            }
        }
    }
}
