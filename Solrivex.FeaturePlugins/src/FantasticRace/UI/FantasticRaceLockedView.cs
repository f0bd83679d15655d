/*
 * View for the locked-continent popup; every member is inherited from the base view built on the
 * root node.
 */
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceLockedView : FantasticRacePopupslockedMainlandPopupViewBase
    {
        public FantasticRaceLockedView(Node root)
            : base(root)
        {
        }
    }
}
