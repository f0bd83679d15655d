/*
 * Popup operation for the end promotion. It adds back-key handling that closes the popup and
 * reports the close event.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseEndPromotionOperation : PopupOperation<CloverChaseEndPromotionController, CloverChaseEndPromotionView, VoidType>
    {
        private readonly ICloverChaseClientEvents _cloverChaseClientEvents;

        public CloverChaseEndPromotionOperation(IOperationContext context, IControllerFactory controllerFactory, ICloverChaseClientEvents cloverChaseClientEvents)
            : base(context, controllerFactory)
        {
            _cloverChaseClientEvents = cloverChaseClientEvents;
        }

        public override bool HandleBackKey()
        {
            // Once the popup is completed, later back presses do nothing but still return true.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
                _cloverChaseClientEvents.EndPopup(CloverRewardValue.Closed);
            }

            return true;
        }
    }
}
