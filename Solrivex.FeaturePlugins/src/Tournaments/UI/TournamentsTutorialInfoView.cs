/*
 * Uses its base view's nodes and events unchanged and declares no members beyond the constructor.
 */
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.Tournaments.UI
{
	public class TournamentsTutorialInfoView : TournamentsPopupsTutorial_0_ViewBase
	{
		public TournamentsTutorialInfoView(Node root) : base(root)
		{
		}
	}
}
