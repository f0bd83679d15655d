/*
 * Info popup view that adds nothing to ScratchCardPopupsInfoViewBase and only passes its scene
 * root node to the base.
 */
using Solrivex.FeaturePlugins.ScratchCards.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
    public class ScratchCardsInfoView : ScratchCardPopupsInfoViewBase
    {
        public ScratchCardsInfoView(Node root) : base(root)
        {
        }
    }
}
