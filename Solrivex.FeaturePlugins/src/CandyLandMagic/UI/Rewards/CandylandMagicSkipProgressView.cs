/*
 * Wraps the skip-progress popup base view for the given root node and adds no members.
 */
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Rewards
{
    public class CandylandMagicSkipProgressView : CandylandMagicPopupsSkipProgressViewBase
    {
        public CandylandMagicSkipProgressView(Node root) : base(root)
        { }
    }
}
