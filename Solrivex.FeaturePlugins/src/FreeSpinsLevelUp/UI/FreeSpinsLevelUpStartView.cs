/*
 * Start-popup view built from a scene root node, with no behavior of its own beyond its generated
 * base.
 */
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI
{
    public class FreeSpinsLevelUpStartView : freespins_levelupStartPopupViewBase
    {
        public FreeSpinsLevelUpStartView(Node root) : base(root)
        {
        }
    }
}
