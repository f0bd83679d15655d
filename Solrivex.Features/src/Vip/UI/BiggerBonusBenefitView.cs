/*
 * Bigger bonus benefit view that only passes its root node to its base view.
 */
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
    public class BiggerBonusBenefitView : Solrivex.BaseViews.bonusBenefitViewBase
    {
        public BiggerBonusBenefitView(Pulse.Scene.Node root) : base(root)
        {
        }
    }
}
