/*
 * Binds the info popup scene node to its base view with no added behavior.
 */
using Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameInfoPopupView : BoardGamePopupsInfoViewBase
    {
        public GoldAdventureGameInfoPopupView(Node root) : base(root)
        {
        }
    }
}
