/*
 * View for the challenge-start popup, built from a scene node and adding nothing to its generated
 * base view.
 */
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicChallengeStartPopupView : ChristmasMagicPopupsStartChallengeViewBase
    {
        public XmasMagicChallengeStartPopupView(Node root) : base(root)
        {
        }
    }
}
