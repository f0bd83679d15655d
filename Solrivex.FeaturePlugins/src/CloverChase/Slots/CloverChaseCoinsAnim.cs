/*
 * Maps the coin-fly animation's scene holders onto the ICoinNode contract. Modes is the main node,
 * the start and end holders are the flight endpoints, and SceneRoot is the root. The flight time
 * is fixed at 616 and the distance at 0, and the three Root_ methods have empty bodies.
 */
using Solrivex.FeaturePlugins.CloverChase.BaseViews;
using Solrivex.Features.Coins;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CloverChase.Slots
{
    public class CloverChaseCoinsAnim : CloverChasecoinViewBase, ICoinNode
    {
        /// <summary>
        /// Defaults to 500 before the flight and 0 after it, and callers may override both.
        /// </summary>
        public int PauseBeforeFlying { get; set; } = 500;
        public int PauseAfterFlying { get; set; } = 0;

        public CloverChaseCoinsAnim(Node root) : base(root)
        {
        }

        public void Root_anim()
        {
        }

        public void Root_end()
        {
        }

        public void Root_default()
        {
        }

        public Node MainNode => Modes;
        public Node StartNode => HolderStart;
        public Node EndNode => HolderEnd;
        public Node RootNode => SceneRoot;
        public int FlyDuration => 616;
        public double Distance => 0;
    }
}
