/*
 * Wraps the generated tournament-over popup view around a scene root node and adds no behaviour.
 */
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI {

  public class TournamentsOverView : TournamentsPopupsTournamentOverPopupViewBase {

    public TournamentsOverView(Node root)
      : base(root) {
    }

  }

}
