/*
 * Hosts the VIP benefits popup. The back key first closes an open info tooltip and completes with
 * Back only when none was open; the method always returns true.
 */
using System.Diagnostics.CodeAnalysis;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Vip.UI
{
    [SuppressMessage("StyleCop.CSharp.SumarryRullesAndLayoutRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
    public class VipBenefitsOperation : PopupOperation<VipBenefitsController, VipBenefitsView, BenefitsResult>
    {
        public VipBenefitsOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // TryCloseInfoTip returns true only when it hid a tooltip on this call.
            if (!View.TryCloseInfoTip())
            {
                Complete(BenefitsResult.Back);
            }
            return true;
        }
    }
}
