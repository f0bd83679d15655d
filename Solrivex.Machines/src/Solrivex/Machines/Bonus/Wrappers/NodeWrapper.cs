/*
 * Adapts a Pulse scene Node to IResourceEntity by forwarding properties, child operations and
 * lookups to the wrapped node. Lookups build new wrappers on every call through ConvertTo, which
 * gives a ButtonWrapper for button nodes, a NodeWrapper otherwise, and null for a missing node.
 * Since wrappers are not reused, equality and hashing compare the wrapped nodes. Methods taking an
 * IResourceEntity cast it to NodeWrapper, so other implementations throw InvalidCastException
 * there. Dispose disposes the node and sets Source to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Machines.Bonus.Wrappers
{
    public class NodeWrapper : IResourceEntity
    {
        public Node Source { get; private set; }

        public NodeWrapper(Node node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            Source = node;
        }

        public bool IsTouchable
        {
            get => Source.IsTouchable;
            set => Source.IsTouchable = value;
        }

        public bool ContainsInChildren(IResourceEntity item)
        {
            // Only direct children are checked, not deeper descendants.
            return Source.Children.Contains(((NodeWrapper) item).Source);
        }

        public void AddChild(IResourceEntity child)
        {
            Source.AddChild(((NodeWrapper) child).Source);
        }

        /// <summary>
        /// This is the synchronization context of the game thread, read through the node's Game and
        /// Platform on every access.
        /// </summary>
        public SynchronizationContext SynchronizationContext => Source.Game.Platform.GameThreadEnvironment.SynchronizationContext;

        public int DrawOrder
        {
            get => Source.DrawOrder;
            set => Source.DrawOrder = value;
        }

        /// <summary>
        /// Each access returns a new wrapper; a null parent yields null.
        /// </summary>
        public IResourceEntity Parent => Source.Parent == null ? null : new NodeWrapper((Node) Source.Parent);

        public string Id
        {
            get => Source.Id;
            set => Source.Id = value;
        }

        public void RemoveChild(IResourceEntity child, ComponentRemoveMode mode)
        {
            Source.RemoveChild(((NodeWrapper) child).Source, mode);
        }

        public List<IResourceEntity> FindAllById(string id)
        {
            return Source.FindAllById<Node>(id).Select(ConvertTo).ToList();
        }

        public IResourceEntity FindById(string id)
        {
            Node node = Source.FindById(id);
            return ConvertTo(node);
        }

        public List<IResourceEntity> FindByType()
        {
            List<Node> results = Source.FindByType<Node>();
            return results.Select(ConvertTo).ToList();
        }

        /// <summary>
        /// A new StateMachineWrapper is created per access; its constructor throws
        /// ArgumentNullException if the node has no state machine.
        /// </summary>
        public IStateMachine StateMachine => new StateMachineWrapper(Source.StateMachine);

        /// <summary>
        /// Looks up the named property holder, converts the value to that property's type with
        /// Convert.ChangeType, and assigns it. For example, the string "5" sets an int property to
        /// 5; a value that cannot convert makes ChangeType throw.
        /// </summary>
        public void SetValue(string property, object value)
        {
            var propertyMap = Source.GetPropertyMap();
            var propertyHolder = propertyMap.GetPropertyHolder(property);
            object convertedValue = Convert.ChangeType(value, propertyHolder.PropertyType.Type);
            propertyHolder.SetObject(Source, convertedValue);
        }

        /// <summary>
        /// A second Dispose call does nothing, because Source is already null.
        /// </summary>
        public void Dispose()
        {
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

            AbstractButtonNode buttonNode = node as AbstractButtonNode;
            if (buttonNode != null)
            {
                return new ButtonWrapper(buttonNode);
            }

            return new NodeWrapper(node);
        }

        /// <summary>
        /// Every call builds a new NodeListenerWrapper, and each one adds another filter to the
        /// found node.
        /// </summary>
        public IResourceEntity GetListener(string id)
        {
            Node itemNode = Source.FindById(id);
            if (itemNode == null)
            {
                return null;
            }

            return new NodeListenerWrapper(itemNode);
        }

        protected bool Equals(NodeWrapper other)
        {
            return Equals(Source, other.Source);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match, so a ButtonWrapper and a NodeWrapper around the same
            // node are not equal.
            if (obj.GetType() != GetType()) return false;
            return Equals((NodeWrapper) obj);
        }

        public override int GetHashCode()
        {
            // Disposed wrappers, whose Source is null, all hash to 0.
            return Source?.GetHashCode() ?? 0;
        }
    }
}
