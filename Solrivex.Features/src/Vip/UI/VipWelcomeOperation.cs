/*
 * Popup operation for the VIP welcome screen with an Ok/Cancel result; pressing back completes it
 * with Cancel and reports the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;

namespace Solrivex.Features.Vip.UI
{
  public class VipWelcomeOperation : PopupOperation<VipWelcomeController, VipWelcomeView, OkCancelResult>
  {
    public VipWelcomeOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
    {
    }

    public override bool HandleBackKey()
    {
      Complete(OkCancelResult.Cancel);
      return true;
    }
}
}
