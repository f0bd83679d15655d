/*
 * View for the adventure-complete popup; all its behaviour comes from the base view.
 */
using Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameCompleteAdventureView : BoardGamePopupsCompletedAdventureViewBase
    {
        public GoldAdventureGameCompleteAdventureView(Node root)
            : base(root)
        {
        }
    }
}
