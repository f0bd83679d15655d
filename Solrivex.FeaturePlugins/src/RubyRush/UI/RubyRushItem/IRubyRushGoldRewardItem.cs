/*
 * A gold reward item that adds locked versions of its idle, hide, show and disappear animations.
 */
namespace Solrivex.FeaturePlugins.RubyRush.UI.RubyRushItem
{
	public interface IRubyRushGoldRewardItem : IRubyRushRewardItem
	{
	    void LockIdleAnimation();
		void LockHideAnimation ();
		void LockShowAnimation ();
		void LockDisappearAnimation ();
	}
}
