/*
 * View for the Halloween info popup, built entirely on its generated base view.
 */
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HeadlineInfoView : HalloweenHlPopupsInfoViewBase
    {
        public HeadlineInfoView(Node root) : base(root)
        {
        }
    }
}
