/*
 * Popup view for the personal reward; it adds nothing to its base class besides the root-node
 * constructor.
 */
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsPersonalRewardView : TournamentsPopupsCollectionPopupViewBase
    {
        public TournamentsPersonalRewardView(Node root)
            : base(root)
        {
        }
    }
}
