/*
 * View for the end-of-promotion popup, adding a flag that makes the back key do nothing while set.
 */
namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    using FeaturePlugins.WheelOfWins.BaseViews;
    using Pulse.Scene;

    public class WheelOfWinsEndView :
        WheelOfWinsPopupsEndPromoViewBase
    {
        public bool BlockEvents { get; internal set; }

        public WheelOfWinsEndView(Node root) : base(root)
        {
        }
    }
}
