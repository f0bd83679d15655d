/*
 * View contract for a progress reward: size, position, draw order, a progress bar and station
 * text, plus show animations and indicator show, hide and done animations.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI.RubyRushItem
{
	public interface IRubyRushProgressReward
	{
		Size Size { get; }
		Vector2D Position { get; set; }
		ProgressBarNode Progress { get; }
		BitmapTextNode StationText { get; }
		int DrawOrder { get; set; }

		void ShowAnimation();
		void ShowIndicatorAnimation();
		void HideIndicatorAnimation();
		void DoneIndicatorAnimation();
	}
}
