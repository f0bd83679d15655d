/*
 * Round-complete popup view, adding nothing beyond the members of its base view.
 */
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class RoundCompleteView : PlinGoPopupsRoundCompleteViewBase
    {
        public RoundCompleteView(Node root) : base(root)
        {
        }
    }
}
