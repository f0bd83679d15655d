/*
 * Adapts the coins6 view to ICoinNode, with a 500 ms pause before and a 1200 ms pause after a 616
 * ms flight. Root_end does nothing here.
 */
using System;
using Solrivex.BaseViews;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Node = Pulse.Scene.Node;

namespace Solrivex.Features.Coins
{
    public class Coin6 : Coinscoins6ViewBase, ICoinNode
    {
        public int PauseBeforeFlying { get; set; } = 500;
        public int PauseAfterFlying { get; set; } = 1200;

        public Coin6(Node root) : base(root)
        {
        }
        
        public void Root_end()
        {
        }

        public Node MainNode => _main;
        public Node StartNode => _start;
        public Node EndNode => _end;
        public Node RootNode => _root;
        public int FlyDuration => 616;
        /// <summary>
        /// The end Y is scaled by the main node's Y scale: an end Y of 150 at scale 2 gives 300.
        /// </summary>
        public double Distance => Math.Abs(EndNode.TransformModel.Position.Y) * MainNode.TransformModel.Scale.Y;

        void ICoinNode.Root_anim() => base.Root_anim();
        void ICoinNode.Root_default() => base.Root_default();
    }
}
