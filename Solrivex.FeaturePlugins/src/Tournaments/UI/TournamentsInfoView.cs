/*
 * View for the info popup, built on its generated base from a root node.
 */
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsInfoView : TournamentsPopupsInfoViewBase
    {
        public TournamentsInfoView(Node root) : base(root)
        {
        }
    }
}
