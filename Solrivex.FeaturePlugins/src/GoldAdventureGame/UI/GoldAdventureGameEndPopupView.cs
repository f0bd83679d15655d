/*
 * View for the end-of-campaign popup; it adds nothing to its base view.
 */
using Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameEndPopupView : BoardGamePopupsEndEventViewBase
    {
        public GoldAdventureGameEndPopupView(Node root)
            : base(root)
        {
        }
    }
}
