/*
 * Wraps a scene root node in its generated base view without adding any members.
 */
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public class PiratesAfterView : RedBeardTreasurePopupsAfterViewBase
    {
        public PiratesAfterView(Node root) : base(root)
        {
        }
    }
}
