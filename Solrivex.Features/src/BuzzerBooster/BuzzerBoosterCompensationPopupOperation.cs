/*
 * Popup operation that carries a compensation collect response and completes with no value. The
 * back key completes it directly, unlike the after-purchase and reward popups, which route the
 * back key through a controller button handler guarded against repeat presses.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.BuzzerBooster.UI;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using JetBrains.Annotations;

namespace Solrivex.Features.BuzzerBooster
{
    [UsedImplicitly]
    public class BuzzerBoosterCompensationPopupOperation : PopupOperation<BuzzerBoosterCompensationPopupController, BuzzerBoosterCompensationPopupView, VoidType>
    {
        /// <summary>
        /// Read-only after construction. It is set once from the constructor argument.
        /// </summary>
        public BuzzerBoosterCollectResultResponse CompensationResult { get; }

        public BuzzerBoosterCompensationPopupOperation(BuzzerBoosterCollectResultResponse compensationResult,
            IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            CompensationResult = compensationResult;
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
