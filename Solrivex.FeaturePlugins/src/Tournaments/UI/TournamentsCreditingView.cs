/*
 * View for the crediting popup, built on its generated base from a root node.
 */
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
	public class TournamentsCreditingView : TournamentsPopupsCreditingPopupsViewBase
	{
		public TournamentsCreditingView(Node root) : base(root)
		{
		}
	}
}
