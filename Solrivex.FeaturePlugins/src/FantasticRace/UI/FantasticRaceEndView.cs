/*
 * View for the end popup; it only passes the scene root node to its base view.
 */
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceEndView : FantasticRacePopupsEndPopupViewBase
    {
        public FantasticRaceEndView(Node root) : base(root)
        {
        }
    }
}
