/*
 * View for the challenge-completion popup, built entirely on its generated base view.
 */
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenChallengeRewardPopupView : HalloweenHlPopupschallengeCompletionPopupViewBase
    {
        public HalloweenChallengeRewardPopupView(Node root) : base(root) {}
    }
}
