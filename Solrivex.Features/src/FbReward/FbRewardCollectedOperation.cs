/*
 * Popup operation for the collected-reward popup that returns no value; the back key completes it
 * just as the buttons do and reports the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;

namespace Solrivex.Features.FbReward
{
    public class FbRewardCollectedOperation : PopupOperation<FbRewardCollectedController, FbRewardCollectedPopup, VoidType>
    {
        public FbRewardCollectedOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
