/*
 * Personal host benefit view that only passes its root node to its base view.
 */
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
    public class PersonalHostBenefitView : Solrivex.BaseViews.personalHostBenefitViewBase
    {
        public PersonalHostBenefitView(Pulse.Scene.Node root) : base(root)
        {
        }
    }
}
