/*
 * Wraps a Pulse Node as the engine's IResourceEntity. Members either forward to Source or unwrap
 * NodeWrapper arguments into their nodes. Lookup results are wrapped again through ConvertTo,
 * which picks ButtonWrapper for button nodes. Each lookup returns a new wrapper instance, so
 * Equals and GetHashCode compare the wrapped nodes rather than the wrappers. Touch subscriptions
 * share one node handler, and Dispose disposes the wrapped node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MinigameEngine;
using MinigameEngine.Enums;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Features.Bonus.Wrappers
{
    /// <summary>
    /// Node wrapper - implements self operation with node
    /// </summary>
    /// <seealso cref="Pulse.Scene.Node" />
    public class NodeWrapper : IResourceEntity, IDisposable
    {
        /// <summary>
        /// Gets the source.
        /// </summary>
        /// <value>The node to implement.</value>
        public Node Source { get; private set; }

        /// <summary>
        /// Starts with a no-op handler, so the invocation list is never empty; a count of 1 means
        /// no real listener is left.
        /// </summary>
        private Action<GestureType> _touchEventListeners = (a) => { };

        /// <summary>
        /// Initializes a new instance of the <see cref="Node"/> class.
        /// </summary>
        /// <param name="node">The node to implement.</param>
        public NodeWrapper(Node node)
        {
            if (node == null)
            {
                // A wrapper always holds a node until Dispose clears it.
                throw new ArgumentNullException(nameof(node));
            }

            Source = node;
        }

        /// <summary>
        /// Called when [touch event].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="e">The e.</param>
        private void OnTouchEvent(Node node, AbstractTouchEvent e)
        {
            // Only TouchEvent instances are forwarded, reported as GestureType.Touch. Other
            // AbstractTouchEvent kinds are dropped.
            if (e is TouchEvent)
            {
                _touchEventListeners(GestureType.Touch);
            }
        }

        /// <inheritdoc />
        public event Action<GestureType> TouchEvent
        {
            add
            {
                _touchEventListeners += value;

                // Removing before adding keeps at most one OnTouchEvent on the node. For example,
                // two subscribers still attach it once.
                Source.TouchEvent -= OnTouchEvent;
                Source.TouchEvent += OnTouchEvent;
            }
            remove
            {
                _touchEventListeners -= value;
                // The node handler is detached only once no listener remains besides the
                // initial no-op.
                if (_touchEventListeners.GetInvocationList().Length == 1)
                {
                    Source.TouchEvent -= OnTouchEvent;
                }
            }
        }

        /// <inheritdoc />
        public bool IsTouchable { get => Source.IsTouchable; set => Source.IsTouchable = value; }

        /// <inheritdoc />
        public bool ContainsInChildren(IResourceEntity item)
        {
            // The cast throws InvalidCastException for items that are not NodeWrapper. The check
            // looks at the node's Children collection.
            return Source.Children.Contains(((NodeWrapper)item).Source);
        }

        /// <inheritdoc />
        public void AddChild(IResourceEntity child)
        {
            // The log line reads the parent's Id, which is empty when the wrapped node has no
            // parent.
            MiniGameEngineTestLogger.AddTestLog($"MGE: Node Wrapper, add scene {child.Id} to parent {Source.Parent?.Id}");
            // Adds the child's underlying node, not the wrapper.
            Source.AddChild(((NodeWrapper)child).Source);
        }

        /// <inheritdoc />
        public SynchronizationContext SynchronizationContext => Source.Game.Platform.GameThreadEnvironment.SynchronizationContext;

        /// <inheritdoc />
        public int DrawOrder { get => Source.DrawOrder; set => Source.DrawOrder = value; }

        /// <inheritdoc />
        public IResourceEntity Parent => Source.Parent != null ? new NodeWrapper((Node)Source.Parent) : null;

        /// <inheritdoc />
        public string Id { get => Source.Id; set => Source.Id = value; }

        /// <inheritdoc />
        public void RemoveChild(IResourceEntity child, ComponentRemoveMode mode)
        {
            // The log reads the parent's Id, which is empty when the wrapped node has no
            // parent.
            MiniGameEngineTestLogger.AddTestLog($"MGE: Node Wrapper, remove scene {child.Id} to parent {Source.Parent?.Id} mode {mode}");
            // Removes the child's underlying node, passing the mode through unchanged.
            Source.RemoveChild(((NodeWrapper)child).Source, mode);
        }

        /// <inheritdoc />
        public void RemoveAllChildren(ComponentRemoveMode mode)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Node Wrapper, remove all children from parent {Source.Id} mode {mode}");
            Source.RemoveAllChildren(mode);
        }

        /// <inheritdoc />
        public List<IResourceEntity> FindAllById(string id)
        {
            // Each match gets a fresh wrapper, and button nodes become ButtonWrapper.
            return Source.FindAllById<Node>(id).Select(ConvertTo).ToList();
        }

        /// <inheritdoc />
        public IResourceEntity FindById(string id)
        {
            Node node = Source.FindById(id);

            // ConvertTo returns null when no node has this id.
            return ConvertTo(node);
        }

        /// <inheritdoc />
        public List<IResourceEntity> FindByType()
        {
            List<Node> result = Source.FindByType<Node>();

            return result.Select(ConvertTo).ToList();
        }

        /// <inheritdoc />
        public IStateMachine StateMachine => Source.StateMachine != null ? new StateMachineWrapper(Source.StateMachine) : null;

        /// <inheritdoc />
        public void SetValue(string property, object value)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Node Wrapper, set property {property} = {value}");

            // The property is set through the node's property map: the value is converted to the
            // property's type, then written. For example, an int 5 for a float property becomes
            // 5f. Convert.ChangeType throws when no conversion exists.
            PropertyMap pm = Source.GetPropertyMap();

            IPropertyHolder propertyHolder = pm.GetPropertyHolder(property);

            object propertyValue = Convert.ChangeType(value, propertyHolder.PropertyType.Type);

            propertyHolder.SetObject(Source, propertyValue);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // A second call does nothing. After disposal, members that read Source fail.
            if (Source != null)
            {
                Source.Dispose();
                Source = null;
            }
        }

        private IResourceEntity ConvertTo(Node node)
        {
            if (node == null)
            {
                return null;
            }

            // Checked before the general case because a button node is also a Node.
            if (node is AbstractButtonNode buttonNode)
            {
                return new ButtonWrapper(buttonNode);
            }

            return new NodeWrapper(node);
        }

        /// <inheritdoc />
        public IResourceEntity GetListener(string id)
        {
            Node listener = Source.FindById(id);
            // Each call creates a listener wrapper, and so adds a new event filter to the found
            // node.
            return listener != null ? new NodeListenerWrapper(listener) : null;
        }

        /// <inheritdoc />
        public IFramePulse FramePulse => Source.FramePulse;

        /// <summary>
        /// Two wrappers are equal when they hold the same node.
        /// </summary>
        protected bool Equals(NodeWrapper other)
        {
            return Equals(Source, other.Source);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact types must match, so a ButtonWrapper and a NodeWrapper over the same node are
            // not equal.
            if (obj.GetType() != GetType()) return false;

            return Equals((NodeWrapper)obj);
        }

        public override int GetHashCode()
        {
            // Hashes the wrapped node, consistent with Equals. After Dispose the hash is 0.
            return Source != null ? Source.GetHashCode() : 0;
        }
    }
}
