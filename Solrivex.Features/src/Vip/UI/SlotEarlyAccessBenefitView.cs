/*
 * Early access benefit view that only passes its root node to its base view.
 */
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
    public class SlotEarlyAccessBenefitView : Solrivex.BaseViews.earlyAccessBenefitViewBase
    {
        public SlotEarlyAccessBenefitView(Pulse.Scene.Node root) : base(root)
        {
        }
    }
}
