/*
 * Concrete final turbo win popup view, adding nothing to its base view built on the scene node.
 */
using Solrivex.FeaturePlugins.TurboWins.BaseViews;

namespace Solrivex.FeaturePlugins.TurboWins
{
	public class FinalTurboWinPopup : TurboPopupsFinalPopupTurboWinViewBase
	{
		public FinalTurboWinPopup(Pulse.Scene.Node root) : base(root)
		{
		}
	}
}
