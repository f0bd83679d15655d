/*
 * View for the end popup, built on its generated base from a root node.
 */
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsEndView : TournamentsPopupsEndPopupViewBase
    {
        public TournamentsEndView(Node root) : base(root)
        {
        }
    }
}
