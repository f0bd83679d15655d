/*
 * Bonus wheel benefit view that only passes its root node to its base.
 */
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
    public class BonusWheelBenefitView : Solrivex.BaseViews.bonusWheelBenefitViewBase
    {
        public BonusWheelBenefitView(Pulse.Scene.Node root) : base(root)
        {
        }
    }
}
