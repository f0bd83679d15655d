/*
 * NodeManager keeps its managed nodes in one list ordered bottom to top. The insertion rules place
 * AlwaysBottom nodes first, then Normal, then AlwaysTop, then Modal at the end. After every change
 * Rearrange copies each node's list index into its DrawOrder. ProcessEvent walks the list from the
 * top down and stops at a modal or non-transparent node, or at an accepted event. Add and Remove
 * update both the ordered list and the child collection and then raise Added or Removed.
 */
using System;
using System.Collections.Generic;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;

namespace Pulse.Scene
{
    public class NodeManager : Node, INodeManager
    {
        public NodeManager(Game game, IContentManager manager) : base(game, manager)
        {
        }

        public event Action<Node> Added;
        public event Action<Node> Removed;

        /// <summary>
        /// Delivery starts at the last, topmost entry. For example, with [B (AlwaysBottom), N
        /// (Normal, transparent), M (Modal)], only M receives the event, because its Modal mode
        /// ends the walk.
        /// </summary>
        protected override void ProcessEvent(Event e)
        {
            int i = _normalScenes.Count;
            for (var j = i - 1; j >= 0; j--)
            {
                var tuple = _normalScenes[j];
                IEventListener scene = tuple.Item1;
                scene.SendEvent(e);
                if (tuple.Item2.Mode == Mode.Modal || tuple.Item2.Transparent == false || e.IsAccepted)
                    break;
            }
        }

        public int Count
        {
            get
            {
                return _normalScenes.Count;
            }
        }

        /// <summary>
        /// Returns null for an out-of-range index instead of throwing.
        /// </summary>
        public Node this[int index]
        {
            get
            {
                if (index < 0 || index >= _normalScenes.Count)
                    return null;
                
                return _normalScenes[index].Item1;
            }
        }

        /// <summary>
        /// Index 0 is the bottom layer, and each index becomes that node's DrawOrder.
        /// </summary>
        private readonly List<Tuple<Node, NodeOption>> _normalScenes = new List<Tuple<Node, NodeOption>>();
        
        /// <summary>
        /// Reads as hidden only when both BlockEvents and the base flag are true, while setting
        /// writes the same value to both.
        /// </summary>
        public override bool Hidden
        {
            get
            {
                return BlockEvents && base.Hidden;
            }
            set
            {
                BlockEvents = value;
                base.Hidden = value;
            }
        }
        
        /// <summary>
        /// Duplicates are rejected by reference before anything is inserted, so a failed add leaves
        /// the list unchanged.
        /// </summary>
        protected void InternalAdd(Node s, NodeOption option)
        {
            if (Contains(s))
            {
                throw new Exception("Scene object is already in scene manager");
            }
            
            switch (option.Mode)
            {
                case Mode.Modal:
                    _normalScenes.Add(new Tuple<Node, NodeOption>(s, option));
                    break;
                // Skips the leading run of AlwaysBottom entries so newer bottom nodes sit above
                // older ones: [B1, B2, N1] becomes [B1, B2, Bnew, N1].
                case Mode.AlwaysBottom:
                {
                    int i = 0;
                    while (i < _normalScenes.Count && _normalScenes[i].Item2.Mode == Mode.AlwaysBottom)
                    {
                        ++i;
                    }
                    _normalScenes.Insert(i, new Tuple<Node, NodeOption>(s, option));
                }
                    break;
                // Walks back over trailing Modal entries: [N1, T1, M1] becomes [N1, T1, Tnew, M1].
                case Mode.AlwaysTop:
                {
                    int i = _normalScenes.Count;
                    while (i > 0 && _normalScenes[i - 1].Item2.Mode == Mode.Modal)
                        --i;
                    _normalScenes.Insert(i, new Tuple<Node, NodeOption>(s, option));
                }
                    break;
                // Normal and any other mode go below the trailing AlwaysTop and Modal run: [B1,
                // N1, T1, M1] becomes [B1, N1, Nnew, T1, M1].
                default:
                    {
                        int i = _normalScenes.Count;
                        while (i > 0 && (_normalScenes[i - 1].Item2.Mode == Mode.AlwaysTop || _normalScenes[i - 1].Item2.Mode == Mode.Modal))
                            --i;

                        _normalScenes.Insert(i, new Tuple<Node, NodeOption>(s, option));
                    }
                    break;
            }
            Rearrange();
        }

        public void Add(Node s)
        {
            Add(s, NodeOption.Normal);
        }

        /// <summary>
        /// InternalAdd runs first, so a duplicate throws before AddChild or the Added event.
        /// </summary>
        public void Add(Node s, NodeOption option)
        {
            InternalAdd(s, option);
            AddChild(s);
            
            if (Added != null)
            {
                Added(s);
            }
        }

        /// <summary>
        /// A null node returns null, while a non-null node that is not in the list throws.
        /// </summary>
        protected Node InternalRemove(Node s)
        {
            if (s == null)
            {
                return null;
            }

            if (!Contains(s))
            {
                throw new Exception("Scene object isn't in scene manager");
            }
            var tuple = _normalScenes.Find(delegate(Tuple<Node, NodeOption> o) { return ReferenceEquals(o.Item1, s); } );
            _normalScenes.Remove(tuple);
            Rearrange();
            return s;
        }

        /// <summary>
        /// Unlike InternalRemove, an unknown node returns null quietly. Otherwise the node leaves
        /// the ordered list first, then the child collection, and then Removed fires.
        /// </summary>
        public Node Remove(Node s, ComponentRemoveMode mode)
        {
            if (!Contains(s))
            {
                return null;
            }
            InternalRemove(s);
            RemoveChild(s, mode);
            
            if (Removed != null)
            {
                Removed(s);
            }
            return s;
        }

        public Node Top()
        {
            return _normalScenes.Count == 0 ? null : _normalScenes[_normalScenes.Count - 1].Item1;
        }

        /// <summary>
        /// Removes whatever is topmost, which may be a Modal or AlwaysTop node rather than a Normal
        /// one.
        /// </summary>
        public Node RemoveTop(ComponentRemoveMode mode)
        {
            var s = Top();
            if (s != null)
            {
                Remove(s, mode);
            }
            return s;
        }

        /// <summary>
        /// Only Normal nodes move. Re-adding through InternalAdd puts the node at the top of the
        /// Normal band, still below AlwaysTop and Modal entries.
        /// </summary>
        public void RaiseToTop(Node s)
        {
            if (!IsNormal(s))
            {
                return;
            }
            var tuple = FindInNormal(s);
            if (tuple.Item2.Mode == Mode.Normal)
            {
                _normalScenes.Remove(tuple);
                InternalAdd(tuple.Item1, tuple.Item2);
                Rearrange();
            }
        }

        /// <summary>
        /// Reinserts the Normal node just above the AlwaysBottom run, making it the lowest Normal
        /// entry.
        /// </summary>
        public void RaiseToBottom(Node s)
        {
            if (!IsNormal(s))
            {
                return;
            }
            var tuple = FindInNormal(s);
            if (tuple.Item2.Mode == Mode.Normal)
            {
                _normalScenes.Remove(tuple);
                int i = 0;
                while (i < _normalScenes.Count && _normalScenes[i].Item2.Mode == Mode.AlwaysBottom)
                {
                    ++i;
                }
                _normalScenes.Insert(i, tuple);
                Rearrange();
            }
        }

        public bool Contains(Node s)
        {
            return _normalScenes.Exists(delegate(Tuple<Node, NodeOption> o) { return ReferenceEquals(o.Item1, s); });
        }

        /// <summary>
        /// True only for a contained node whose mode is Normal, which is why the raise methods
        /// ignore other modes.
        /// </summary>
        private bool IsNormal(GameComponent s)
        {
            return _normalScenes.Exists(delegate(Tuple<Node, NodeOption> o) { return o.Item1 == s && o.Item2.Mode == Mode.Normal; });
        }

        private Tuple<Node, NodeOption> FindInNormal(Node s)
        {
            Tuple<Node, NodeOption> result = _normalScenes.Find(delegate(Tuple<Node, NodeOption> o) { return ReferenceEquals(o.Item1, s); });
            return result;
        }

        /// <summary>
        /// Keeps DrawOrder equal to list position, so draw order matches event order reversed.
        /// </summary>
        private void Rearrange()
        {
            for (int i = 0; i < _normalScenes.Count; i++)
            {
                var tuple = _normalScenes[i];
                tuple.Item1.DrawOrder = i;
            }
        }
    }
}
