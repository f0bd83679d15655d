/*
 * Runs a popup that returns a BuzzerBoostMeResult. The generic base binds its controller and view
 * types, and the back key ends the popup as a cancel.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.BuzzerBooster.UI;
using Pulse;

namespace Solrivex.Features.BuzzerBooster
{
    public class BuzzerBoostMePopupOperation : PopupOperation<BuzzerBoostMePopupController, BuzzerBoostMePopupView, BuzzerBoostMeResult>
    {
        public BuzzerBoostMePopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The guard stops a back press from completing the popup a second time once it has
            // already finished.
            if (!IsCompleted)
            {
                Complete(new BuzzerBoostMeResult { Type = BuzzerBoostMeResultType.Cancel });
            }

            return true;
        }
    }
}
