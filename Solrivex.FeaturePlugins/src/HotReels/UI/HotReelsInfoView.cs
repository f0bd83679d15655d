/*
 * Info popup view that adds a BlockEvents flag, which code in this assembly sets and the operation
 * reads to ignore the back key.
 */
using Solrivex.FeaturePlugins.HotReels.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    public class HotReelsInfoView : HotReelsPopupsInfoViewBase
    {
        public HotReelsInfoView(Node root) : base(root)
        {
        }

        public bool BlockEvents { get; internal set; }
    }
}
