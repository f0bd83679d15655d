/*
 * Base reward item: size, position, holder nodes, a big-item flag, and win, static win, show and
 * hide animations.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI.RubyRushItem
{
	public interface IRubyRushRewardItem
	{
		Size Size { get; }
		Vector2D Position { get; set; }
		List<Node> ItemHolders { get; }
		bool IsBigItem { get; set; }

		void WinAnimation();
		void StaticWinAnimation ();
		void ShowAnimation();
		void HideAnimation();
	}
}
