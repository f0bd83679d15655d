/*
 * Concrete inbox tooltip view that adds nothing to its base class and passes the scene root
 * straight through.
 */
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Inbox
{
    public class FreeSpinsLevelUpInboxTooltipView : freespins_levelupInboxTooltipViewBase
    {
        public FreeSpinsLevelUpInboxTooltipView(Node root) : base(root)
        {
        }
	}
}
