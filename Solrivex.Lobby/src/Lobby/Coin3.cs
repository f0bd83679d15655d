/*
 * Adapts the coins3 base view to ICoinNode: the main, start, end and root nodes come from the base
 * fields, and Root_anim and Root_default call the base methods.
 */
using Solrivex.BaseViews;
using Pulse.Graphics;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby
{
    public class Coin3 : coins3ViewBase, ICoinNode
    {
        public Coin3(Node root) : base(root)
        {
        }

        public Node MainNode { get { return this._main; } }

        public Node StartNode { get { return this._start; } }

        public Node EndNode { get { return this._end; } }

        public Node RootNode { get { return this._root; } }

        void ICoinNode.Root_anim()
        {
            base.Root_anim();
        }

        void ICoinNode.Root_default()
        {
            base.Root_default();
        }

    }
}
