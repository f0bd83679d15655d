/*
 * The confirmation popup view adds only a BlockEvents flag, which the operation's back-key handler
 * reads.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsSureView : BaseViews.WheelOfWinsPopupsSurePopupViewBase
    {
        public bool BlockEvents { get; internal set; }
        public WheelOfWinsSureView(Node root) : base(root)
        {
        }
    }
}
