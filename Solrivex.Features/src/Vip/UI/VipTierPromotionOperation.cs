/*
 * Popup operation for the tier-promotion screen with no result value; the back key completes it
 * the same way the close buttons do.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using static System.String;

namespace Solrivex.Features.Vip.UI
{
  public class VipTierPromotionOperation : PopupOperation<VipTierPromotionController, VipTierPromotionView, VoidType>
  {
    public VipTierPromotionOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
    {
    }

    public override bool HandleBackKey()
    {
      Complete(VoidType.Value);
      // Returning true reports the back key as handled.
      return true;
    }
  }
}
