/*
 * Gift multiplier benefit view that only passes its root node to its base view.
 */
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
    public class GiftMultiplierBenefitView : Solrivex.BaseViews.giftMultiplierBenefitViewBase
    {
        public GiftMultiplierBenefitView(Pulse.Scene.Node root) : base(root)
        {
        }
    }
}
