/*
 * Wraps the challenge start popup scene for the start controller; the constructor just passes the
 * root node to the base view.
 */
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChipChallengeStartPopupView : CIVPopupschallengeStartPopupViewBase
    {
        public CashInVegasChipChallengeStartPopupView(Node root) : base(root)
        {

        }
    }
}
