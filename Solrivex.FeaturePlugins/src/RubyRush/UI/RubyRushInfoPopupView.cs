/*
 * View for the info popup, with no behaviour beyond its scene base class.
 */
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    public class RubyRushInfoPopupView : RubyRushPopupsInfoPopupViewBase
    {
        public RubyRushInfoPopupView(Node root) : base(root)
        { }
    }
}
