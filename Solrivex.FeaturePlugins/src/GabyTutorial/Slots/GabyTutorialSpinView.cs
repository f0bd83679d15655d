/*
 * Spin-step tutorial view that adds nothing to its base beyond passing the root node.
 */
using Solrivex.FeaturePlugins.GabyTutorial.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GabyTutorial.Slots
{
    public class GabyTutorialSpinView : GameTutorialSpinTutorialViewBase
    {
        public GabyTutorialSpinView(Node root) : base(root)
        {
        }
    }
}
