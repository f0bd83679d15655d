/*
 * Thin subclass of the unlock-gold-pass popup base that only passes its root node on.
 */
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    public class RubyRushUnlockGoldPassPopupView : RubyRushPopupsUnlockGoldPassViewBase
    {
      
        public RubyRushUnlockGoldPassPopupView(Node root) : base(root)
        {
        }
 
    }
}
