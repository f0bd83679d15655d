/*
 * Concrete prepurchase turbo win popup view that adds nothing to its base view.
 */
using Solrivex.FeaturePlugins.TurboWins.BaseViews;

namespace Solrivex.FeaturePlugins.TurboWins
{
	public class PrepurchaseTurboWinPopup : TurboPopupsPrepurchaseTurboWinViewBase
	{
		public PrepurchaseTurboWinPopup(Pulse.Scene.Node root) : base(root)
		{
		}
	}
}
