/*
 * Finds a control node in the game scene, takes the enter action of that node's "anim" state, and
 * subscribes to the node's frame pulse. On each frame while that action runs, every registered
 * node is moved by the offset the animated container has moved since construction. The container's
 * position is captured once, in the constructor, and each registered node's position is captured
 * when it is registered.
 */
using System.Collections.Generic;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines
{
    public class AttachAnimationProvider : GameComponentProvider
    {
        /// <summary>
        /// Routes ticks from node.FramePulse to Update. It is built with a callback that removes it
        /// from FramePulsate.
        /// </summary>
        private WeakEventHandler<IFramePulse, AttachAnimationProvider, float> _eventHandler;
        private OriginalProperty _animationProperty;
        private Node _animationProvider;

        private readonly AbstractIntervalAction _action;
        private readonly Dictionary<Node, OriginalProperty> _absoluteAnimationMap = new Dictionary<Node, OriginalProperty>();

        public AttachAnimationProvider(ServiceContainer container, string controlName, string animatedContainer) : base(container)
        {
            _action = GetAttachedAnimation(container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById(controlName), animatedContainer);
        }

        public AbstractIntervalAction AttachedAction
        {
            get
            {
                return _action;
            }
        }

        /// <summary>
        /// Runs from the constructor. If the "anim" enter action is not an AbstractIntervalAction,
        /// the cast yields null and Update then never moves anything.
        /// </summary>
        private AbstractIntervalAction GetAttachedAnimation(Node node, string animatedContainer)
        {
            _eventHandler = WeakEventHandler.Make<IFramePulse, AttachAnimationProvider, float>(
                node.FramePulse,
                this,
                (key, t) => key.Update(t),
                (s, e) => s.FramePulsate -= e);
            _animationProvider = node.FindById(animatedContainer);
            // This snapshot is the baseline for every offset in AnimatePosition.
            _animationProperty = new OriginalProperty(_animationProvider);
            node.FramePulse.FramePulsate += _eventHandler;
            return node.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction;
        }

        /// <summary>
        /// Example: the container started at (100,50) and is now at (110,40), so diff = (-10,10). A
        /// node registered at (20,20) moves to (30,10), following the container's movement.
        /// </summary>
        private void Update(float f)
        {
            if (AttachedAction != null &&
                !AttachedAction.IsDone)
            {
                foreach (var animationPair in _absoluteAnimationMap)
                {
                    var node = animationPair.Key;
                    var property = animationPair.Value;

                    AnimatePosition(node, property);
                }
            }
        }

        protected override void Deinitialize()
        {
            _animationProvider.FramePulse.FramePulsate -= _eventHandler;
            base.Deinitialize();
        }

        private void AnimatePosition(Node node, OriginalProperty property)
        {
            Vector2D diff = Vector2D.Subtract(_animationProperty.Position, _animationProvider.TransformModel.Position);
            node.TransformModel.Position = Vector2D.Subtract(property.Position, diff);
        }

        /// <summary>
        /// Captures the node's position now. A node registered mid-animation therefore jumps by the
        /// offset the container has already moved. Dictionary.Add throws if the node is already
        /// registered.
        /// </summary>
        public void RegisterToAttach(Node node)
        {
            _absoluteAnimationMap.Add(node, new OriginalProperty(node));
        }

        /// <summary>
        /// Does nothing if the node is absent. The node keeps whatever position it was last given.
        /// </summary>
        public void UnRegisterToAttach(Node node)
        {
            _absoluteAnimationMap.Remove(node);
        }

        private class OriginalProperty
        {
            /// <summary>
            /// Holds a new Vector2D built from the node's position at construction time.
            /// </summary>
            public Vector2D Position { get; private set; }

            public OriginalProperty(Node node)
            {
                Position = new Vector2D(node.TransformModel.Position);
            }
        }
    }
}
