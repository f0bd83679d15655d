/*
 * View for the chip-challenge start popup, built entirely on its generated base view.
 */
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenChipChallengeStartPopupView : HalloweenHlPopupschallengeStartPopupViewBase
    {
        public HalloweenChipChallengeStartPopupView(Node root) : base(root) { }
    }
}
