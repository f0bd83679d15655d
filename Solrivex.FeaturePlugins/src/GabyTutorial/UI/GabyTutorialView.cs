/*
 * Lobby tutorial view that adds nothing to its base beyond passing the root node.
 */
using Solrivex.FeaturePlugins.GabyTutorial.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GabyTutorial.UI
{
    public class GabyTutorialView : GabyTutorialTutorialViewBase
    {
        public GabyTutorialView(Node root) : base(root)
        {
        }
    }
}
