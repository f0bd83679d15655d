/*
 * Special events benefit view that only passes its root node to its base view.
 */
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
    public class SpecialEventsBenefitView : Solrivex.BaseViews.specialEventsBenefitViewBase
    {
        public SpecialEventsBenefitView(Pulse.Scene.Node root) : base(root)
        {
        }
    }
}
