/*
 * Exposes the pepper view through ICoinNode, handing out its Modes, start-holder, end-holder and
 * root nodes along with fixed timing values.
 */
using Solrivex.BaseViews.Panels.ChiliChase;
using Solrivex.Features.Coins;
using Pulse.Scene;

namespace Solrivex.Machines.ChiliChase {
    public class ChiliPepperAnim : PanelsChiliChaseChiliChasepepperViewBase, ICoinNode {
        public ChiliPepperAnim(Node root) : base(root) {
        }

        /// <summary>
        /// Settable per instance, defaulting to 500, while FlyDuration and Distance below are
        /// fixed.
        /// </summary>
        public int PauseBeforeFlying { get; set; } = 500;
        
        public int PauseAfterFlying { get; set; } = 0;

        public void Root_anim() {
        }

        public void Root_end() {
        }

        public void Root_default() {
        }

        /// <summary>
        /// Maps to the base view's Modes node, not to the root node.
        /// </summary>
        public Node MainNode => Modes;

        public Node StartNode => HolderStart;

        public Node EndNode => HolderEnd;

        public Node RootNode => _root;
        
        public int FlyDuration => 616;

        public double Distance => 0;
    }
}
