/*
 * BaseNode is a scene-graph node that owns child nodes in a component collection and walks them
 * for update, draw, events and lookup. Update computes this node's world transform from its
 * parent's, then updates the updateable children in order with this node's transform as their
 * parent. Draw draws the drawable children in order. Events go to the drawable children in reverse
 * order until one accepts them; only then, if none accepted, does the node call DispatchEvent on
 * itself. Adding a child sets its Parent and initializes it if this node is already initialized;
 * removing a child detaches it and, depending on the mode, deinitializes or disposes it.
 */
using System;
using System.Collections.Generic;
using Pulse.Components;
using Pulse.Events;
using Pulse.Graphics.Batching;

namespace Pulse.Scene
{
    public class BaseNode : GameComponent, IEventListener
    {
        /// <summary>
        /// Holds the children. Both the updateable and drawable collections are built over it, and
        /// its add and remove events keep each child's Parent and lifecycle in step.
        /// </summary>
        private readonly ComponentCollection<BaseNode> _components;
        /// <summary>
        /// Created lazily by FramePulse. While it is non-null, each Update sets its time scale from
        /// the world time scale and adds it to Game.PulserPass; OnDeinitialize removes it.
        /// </summary>
        protected IManualFramePulse Pulser;
        /// <summary>
        /// Result of ProcessCustomModels for the current Update; it is passed to every updateable
        /// child.
        /// </summary>
        protected ModelCollection ProcessedCustomModels;
        public readonly UpdateableCollection<BaseNode> UpdateableCollection;
        public readonly DrawableCollection<BaseNode> DrawableCollection;
        public readonly List<IEventFilter> EventFilters;
        public readonly TransformModel TransformModel;
        /// <summary>
        /// When set, this replaces the transform passed into Update as the parent used for world
        /// parameter calculation.
        /// </summary>
        public TransformModel ParentTransformModel;
        public Rectangle BoundingRect;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public override MethodMap GetMethodMap()
        {
            return MethodMap;
        }

        /// <summary>
        /// Built once through RegisterProperties. Subclasses declare their own static map, and
        /// their GetPropertyMap override returns it.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<BaseNode, float>("Angle", (o, v) => o.TransformModel.Angle = v, o => o.TransformModel.Angle);
            map.Register<BaseNode, Color>("Color", (o, v) => o.TransformModel.Color = v, o => o.TransformModel.color, Color.White);
            map.Register<BaseNode, Vector2D>("Origin", (o, v) => o.TransformModel.Origin = v, o => o.TransformModel.origin);
            // Setting Position through the map also records the same value as DefaultPosition.
            map.Register<BaseNode, Vector2D>("Position", (o, v) =>
            {
                o.TransformModel.Position = v;
                o.TransformModel.DefaultPosition = v;
            }, o => o.TransformModel.position);
            map.Register<BaseNode, Vector2D>("Scale", (o, v) => o.TransformModel.Scale = v, o => o.TransformModel.scale, Vector2D.One);
            map.Register<BaseNode, Vector2D>("Skew", (o, v) => o.TransformModel.Skew = v, o => o.TransformModel.skew);
            map.Register<BaseNode, float>("TimeScale", (o, v) => o.TransformModel.TimeScale = v, o => o.TransformModel.timeScale, 1.0f);
            map.Register<BaseNode, Rectangle>("Bounds", (o, v) => o.BoundingRect = v, o => o.BoundingRect);
            map.Register<BaseNode, bool>("BlockEvents", (o, v) => o.BlockEvents = v, o => o.BlockEvents, false);
            // This class's entries go in first, then GameComponent's entries are added to the same
            // map.
            return GameComponent.RegisterProperties(map);
        }

        public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

        protected static MethodMap RegisterMethods(MethodMap map)
        {
            map.Register<BaseNode, string>("SendEvent", (node, p) => node.SendEvent(new ParamEvent<string>(p)));
            // Unlike SendEvent, this passes the send to ContextMarshaller.MarshalAsync with the
            // node's Game instead of calling it directly.
            map.Register<BaseNode, string>("SendEventAsync", (node, p) => ContextMarshaller.MarshalAsync(node.Game, () => node.SendEvent(new ParamEvent<string>(p))));
            return GameComponent.RegisterMethods(map);
        }

        public BaseNode(Game game)
            : base(game)
        {
            _components = new ComponentCollection<BaseNode>();
            UpdateableCollection = new UpdateableCollection<BaseNode>(_components);
            DrawableCollection = new DrawableCollection<BaseNode>(_components);
            // Subscribing here means children added later through AddChild get their Parent set
            // and, if needed, get initialized.
            _components.ComponentAdded += OnChildAdded;
            _components.ComponentRemoved += OnChildRemoved;
            TransformModel = new TransformModel();
            EventFilters = new List<IEventFilter>();
        }

        public IFramePulse FramePulse
        {
            // Created on first access. Until then Pulser stays null, so Update skips registering
            // it.
            get { return Pulser ?? (Pulser = new ManualFramePulse()); }
        }

        /// <summary>
        /// Maps the point into local space: subtract the world position, multiply by the inverse
        /// world transform, add the origin, then truncate to int and test localRect. For example,
        /// with world position (100,50), an identity transform and origin (0,0), the point (110,60)
        /// maps to (10,10). A singular transform, with determinant zero, returns false.
        /// </summary>
        public bool IsInPoint(Point point, Rectangle localRect)
        {
            bool inPoint = false;
            Matrix2D m = TransformModel.worldTransform;
            if (m.Determinant() != 0)
            {
                Vector2D p = new Vector2D(point);
                Vector2D worldPos = TransformModel.worldPosition;
                Vector2D.Subtract(ref p, ref worldPos, out p);
                Matrix2D.Invert(ref m, out m);
                Matrix2D.Multiply(ref m, ref p, out p);
                p = Vector2D.Add(TransformModel.origin, p);
                inPoint = localRect.Contains((int)p.X, (int)p.Y);
            }
            return inPoint;
        }

        /// <summary>
        /// Same mapping as IsInPoint, but if the world transform is singular, the input comes back
        /// unchanged.
        /// </summary>
        public Vector2D TransformWorldToLocal(Vector2D worldPos)
        {
            Matrix2D m = TransformModel.worldTransform;
            if (m.Determinant() != 0)
            {
                worldPos = Vector2D.Subtract(worldPos, TransformModel.worldPosition);
                Matrix2D.Invert(ref m, out m);
                Matrix2D.Multiply(ref m, ref worldPos, out worldPos);
                worldPos = Vector2D.Add(TransformModel.origin, worldPos);
            }
            return worldPos;
        }

        public bool BlockEvents { get; set; }

        /// <summary>
        /// BlockEvents drops every event. Otherwise the first filter that returns true drops it.
        /// Otherwise the children get it through ProcessEvent, and this node's DispatchEvent runs
        /// only if no child accepted it.
        /// </summary>
        public void SendEvent(Event e)
        {
            if (BlockEvents) return;
            bool send = true;
            if (EventFilters.Count > 0)
            {
                for (int i = EventFilters.Count, j = 0; j < i; j++)
                {
                    if (EventFilters[j].FilterEvent(this, e))
                    {
                        send = false;
                        break;
                    }
                }
            }
            if (!send) return;
            ProcessEvent(e);
            if (!e.IsAccepted) DispatchEvent(e);
        }

        protected virtual void ProcessEvent(Event e)
        {
            Components<BaseNode> components = DrawableCollection.Components;
            BaseNode[] items = components.Collection;
            // Walks from the last drawable child to the first, the reverse of Draw, so the child
            // drawn last gets the event first. The walk stops as soon as the event is accepted.
            for (int i = components.Count - 1; i >= 0; i--)
            {
                BaseNode t = items[i];
                t.SendEvent(e);
                if (e.IsAccepted) break;
            }
        }

        /// <summary>
        /// Hook for a node's own handling; the base does nothing.
        /// </summary>
        public virtual void DispatchEvent(Event e)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Marks every transform part dirty so world parameters are recomputed on the next
            // Update.
            TransformModel.Dirty = TransformModel.DirtyFlags.All;
            // Iterates a copy, so children added or removed while initializing do not change this
            // loop.
            IReadOnlyList<BaseNode> children = new List<BaseNode>(_components.All);
            for (int i = children.Count, j = 0; j < i; j++) children[j].Initialize();
        }

        protected override void OnDeinitialize()
        {
            Game.PulserPass.Remove(Pulser);
            IReadOnlyList<BaseNode> children = new List<BaseNode>(_components.All);
            for (int i = children.Count, j = 0; j < i; j++) children[j].Deinitialize();
            base.OnDeinitialize();
        }

        protected override void OnActiveChanged()
        {
            TransformModel.Dirty = TransformModel.DirtyFlags.All;
            // Local flags are set to All while world dirty flags are cleared.
            TransformModel.WorldDirty = TransformModel.DirtyFlags.None;
            base.OnActiveChanged();
        }

        /// <summary>
        /// The base only forwards the restart to each non-null child.
        /// </summary>
        public virtual void RestartStateMachine()
        {
            IReadOnlyList<BaseNode> children = new List<BaseNode>(_components.All);
            for (int i = 0; i < children.Count; i++)
            {
                BaseNode child = children[i];
                if (child != null) child.RestartStateMachine();
            }
        }

        public override bool Hidden
        {
            // Reports hidden only when events are also blocked. Setting it sets both, so a hidden
            // node also stops receiving events.
            get { return BlockEvents && base.Hidden; }
            set
            {
                BlockEvents = value;
                base.Hidden = value;
            }
        }

        public override void Update(GameTime time)
        {
            // Entry point for a root node: identity parent transform and no custom models.
            Update(time, TransformModel.Identity, null);
        }

        public virtual void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // World parameters must be computed before the children run, because each child
            // receives this TransformModel as its parent.
            TransformModel.CalculateWorldParams(ParentTransformModel ?? transformModel);
            if (Pulser != null)
            {
                Pulser.TimeScale = TransformModel.worldTimeScale;
                Game.PulserPass.Add(Pulser);
            }
            ProcessedCustomModels = ProcessCustomModels(customModels);
            Components<BaseNode> components = UpdateableCollection.Components;
            BaseNode[] items = components.Collection;
            for (int i = 0; i < components.Count; i++)
            {
                BaseNode t = items[i];
                t.Update(time, TransformModel, ProcessedCustomModels);
            }
        }

        /// <summary>
        /// Hook to replace or extend the models handed to children; the default passes them
        /// through.
        /// </summary>
        protected virtual ModelCollection ProcessCustomModels(ModelCollection customModels)
        {
            return customModels;
        }

        /// <summary>
        /// The base node draws nothing itself, only its drawable children in order.
        /// </summary>
        public override void Draw(GameTime time, Batcher batcher)
        {
            Components<BaseNode> components = DrawableCollection.Components;
            BaseNode[] items = components.Collection;
            for (int i = 0; i < components.Count; i++)
            {
                BaseNode t = items[i];
                t.Draw(time, batcher);
            }
        }

        /// <summary>
        /// Depth-first lookup; it returns null if there is no match or if the match is not a Node.
        /// </summary>
        public Node this[string id]
        {
            get { return FindById(id); }
        }

        //Поиск в ширину
        public BaseNode BfSearch(string id)
        {
            // Returns the shallowest node with the id, including this node. Nodes at the same
            // depth are checked in child order. It returns null if nothing matches.
            BaseNode result = null;
            Queue<BaseNode> queue = new Queue<BaseNode>();
            queue.Enqueue(this);
            while (queue.Count > 0)
            {
                BaseNode n = queue.Dequeue();
                if (n.Id == id)
                {
                    result = n;
                    break;
                }
                IReadOnlyList<BaseNode> children = new List<BaseNode>(n._components.All);
                int count = children.Count;
                for (int i = 0; i < count; i++)
                {
                    queue.Enqueue(children[i]);
                }
            }
            return result;
        }

        public T BfSearch<T>(string id) where T : class
        {
            // The type cast happens after the search, so a same-id node of another type gives null
            // even if a deeper node would match.
            return BfSearch(id) as T;
        }

        //Поиск в глубину
        public T FindById<T>(string id) where T : class
        {
            // Pre-order: this node first, then each child subtree in order. A node with the right
            // id but the wrong type is skipped, and the search continues into its children.
            if (Id == id && this is T) return this as T;
            T result = null;
            IReadOnlyList<BaseNode> children = new List<BaseNode>(_components.All);
            int count = children.Count;
            for (int i = 0; i < count; i++)
            {
                BaseNode child = children[i];
                result = child.FindById<T>(id);
                if (result != null) break;
            }
            return result;
        }

        public Node FindById(string id)
        {
            return FindById<Node>(id);
        }

        public List<T> FindAllById<T>(string id) where T : class
        {
            List<T> result = new List<T>();
            FindAllById(id, result);
            return result;
        }

        public void FindAllById<T>(string id, ICollection<T> collection) where T : class
        {
            // Adds every match in pre-order, this node included.
            if (Id == id && this is T) collection.Add(this as T);
            IReadOnlyList<BaseNode> children = new List<BaseNode>(_components.All);
            int count = children.Count;
            for (int i = 0; i < count; i++)
            {
                BaseNode node = children[i];
                node.FindAllById(id, collection);
            }
        }

        public List<T> FindByType<T>() where T : class
        {
            List<T> result = new List<T>();
            FindByType(result);
            return result;
        }

        public void FindByType<T>(ICollection<T> collection) where T : class
        {
            // Adds this node and every descendant that is a T, in pre-order.
            if (this is T) collection.Add(this as T);
            IReadOnlyList<BaseNode> children = new List<BaseNode>(_components.All);
            int count = children.Count;
            for (int i = 0; i < count; i++)
            {
                BaseNode node = children[i];
                node.FindByType(collection);
            }
        }

        public GameComponent Root
        {
            get
            {
                // Follows Parent links upward; a node without a parent returns itself.
                BaseNode parent = this;
                while (parent.Parent != null)
                {
                    parent = parent.Parent;
                }
                return parent;
            }
        }

        /// <summary>
        /// Set by OnChildAdded and cleared by OnChildRemoved.
        /// </summary>
        public BaseNode Parent { get; protected set; }

        public IReadOnlyList<BaseNode> Children
        {
            // Returns the live collection, not a copy.
            get { return _components.All; }
        }

        public void AddChild(BaseNode child)
        {
            _components.Add(child);
        }

        public void RemoveChild(BaseNode child, ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
        {
            _components.Remove(child, mode);
        }

        public void RemoveAllChildren(ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
        {
            _components.RemoveAll(mode);
        }

        /// <summary>
        /// A child added before this node is initialized is initialized later by OnInitialize
        /// instead.
        /// </summary>
        protected void OnChildAdded(BaseNode node)
        {
            node.Parent = this;
            if (IsInitialized) node.Initialize();
        }

        protected void OnChildRemoved(BaseNode node, ComponentRemoveMode mode)
        {
            node.Parent = null;
            // Deinitialize mode acts only if this node is initialized. Dispose mode disposes the
            // child whether or not this node is initialized. Other modes only detach the child.
            if (IsInitialized && mode == ComponentRemoveMode.Deinitialize) node.Deinitialize();
            if (mode == ComponentRemoveMode.Dispose) node.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Children are disposed from a copy before the base disposes this node.
                IReadOnlyList<BaseNode> children = new List<BaseNode>(_components.All);
                for (int i = children.Count, j = 0; j < i; j++) children[j].Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
