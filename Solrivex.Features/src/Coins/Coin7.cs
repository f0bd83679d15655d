/*
 * Adapts the coins7 view to ICoinNode with the wiring reversed: Root_anim plays the base view's
 * Root_start, and Root_end goes to the base view's end animation instead of doing nothing. The
 * flight lasts 1700 ms after a 700 ms pause.
 */
using System;
using Solrivex.BaseViews;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Node = Pulse.Scene.Node;

namespace Solrivex.Features.Coins
{
    public class Coin7 : Coinscoins7ViewBase, ICoinNode
    {
        public int PauseBeforeFlying { get; set; } = 700;
        public int PauseAfterFlying { get; set; } = 0;

        public Coin7(Node root) : base(root)
        {
        }

        /// <summary>
        /// Because this method is public, it also implements ICoinNode.Root_anim, so both direct
        /// calls and interface calls run Root_start.
        /// </summary>
        public void Root_anim()
        {
            base.Root_start();
        }

        public Node MainNode => _main;
        public Node StartNode => _start;
        public Node EndNode => _end;
        public Node RootNode => _root;
        public int FlyDuration => 1700;
        public double Distance => Math.Abs(EndNode.TransformModel.Position.Y) * MainNode.TransformModel.Scale.Y;

        void ICoinNode.Root_end() => base.Root_end();
        void ICoinNode.Root_default() => base.Root_default();
    }
}
