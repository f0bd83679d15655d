/*
 * Exposes the base coin view's main, start, end and root nodes through ICoinNode. It forwards the
 * interface's Root_anim and Root_default calls to the base view's methods of the same names.
 */
using Solrivex.BaseViews;
using Pulse.Graphics;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby
{
    public class Coin1 : coins1ViewBase, ICoinNode
    {
        public Coin1(Node root) : base(root)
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
