/*
 * Video reward popup operation whose result tells the caller whether ads were watched; a back
 * press before completion counts as Closed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.GWheels.VideoRewardPopup
{
    public class GWheelsVideoRewardPopupOperation : PopupOperation<
        GWheelsVideoRewardPopupController,
        GWheelsVideoRewardPopupView,
        GWheelsVideoRewardPopupResult>
    {
        public GWheelsVideoRewardPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(
            context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // A back press after completion does nothing more, but the key is still reported as
            // handled.
            if (IsCompleted == false)
            {
                Complete(GWheelsVideoRewardPopupResult.Closed);
            }
            
            return true;
        }
    }
}
