using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    /// <summary>
    /// Scene view for the last reward popup; all its nodes and modes come from the base view.
    /// </summary>
    public class RubyRushLastRewardPopupView : RubyRushPopupsCompletePopupViewBase
    {
        public RubyRushLastRewardPopupView(Node root) : base(root)
        {
        }
    }
}
