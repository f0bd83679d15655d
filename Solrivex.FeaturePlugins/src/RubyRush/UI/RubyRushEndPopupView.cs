/*
 * View for the end popup, with no behaviour beyond its scene base class.
 */
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    public class RubyRushEndPopupView : RubyRushPopupsPopupEndViewBase
    {
        public RubyRushEndPopupView(Node root) : base(root)
        { }
    }
}
