/*
 * An info popup view with a BlockEvents flag that the operation reads before the back key closes
 * it.
 */
using Solrivex.FeaturePlugins.WheelOfWins.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsInfoView : WheelOfWinsPopupsInfoViewBase
    {
        public WheelOfWinsInfoView(Node root) : base(root)
        {
        }

        public bool BlockEvents { get; internal set; }
    }
}
