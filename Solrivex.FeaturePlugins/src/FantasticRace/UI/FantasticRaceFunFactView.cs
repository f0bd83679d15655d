/*
 * View for the fun fact popup; it adds nothing and only forwards the scene root node to its base
 * view.
 */
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceFunFactView : FantasticRacePopupsFunFactViewBase
    {
        public FantasticRaceFunFactView(Node root) : base(root)
        {
        }
    }
}
