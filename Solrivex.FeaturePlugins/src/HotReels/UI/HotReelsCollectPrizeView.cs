using Solrivex.FeaturePlugins.HotReels.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    /// <summary>
    /// The round-complete scene, used both when a goal is hit and when the last round's prize is
    /// collected.
    /// </summary>
    public class HotReelsCollectPrizeView : HotReelsPopupsRoundCompleteViewBase
    {
        public HotReelsCollectPrizeView(Node root) : base(root)
        {
        }
    }
}
