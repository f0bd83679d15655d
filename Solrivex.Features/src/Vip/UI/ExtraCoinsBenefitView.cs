/*
 * Extra coins benefit view that only passes its root node to its base.
 */
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
    public class ExtraCoinsBenefitView : Solrivex.BaseViews.extraCoinsBenefitViewBase
    {
        public ExtraCoinsBenefitView(Pulse.Scene.Node root) : base(root)
        {
        }
    }
}
