/*
 * Info popup operation that carries a caller's cancellation token, which the controller polls on
 * each view update. The back key completes the popup and logs Closed only while it is still open,
 * and the key reports as handled in both cases.
 */
using System.Threading;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseInfoPopupOperation : PopupOperation<CloverChaseInfoPopupController, CloverChaseInfoPopupView, VoidType>
    {
        private readonly ICloverChaseClientEvents _cloverChaseClientEvents;
        public CancellationToken CancellationToken;

        public CloverChaseInfoPopupOperation(CancellationToken cancellationToken, IOperationContext context, IControllerFactory controllerFactory, ICloverChaseClientEvents cloverChaseClientEvents) : base(context, controllerFactory)
        {
            _cloverChaseClientEvents = cloverChaseClientEvents;
            CancellationToken = cancellationToken;
        }

        public override bool HandleBackKey()
        {
            // Completion comes before logging here, while the controller's close path logs first.
            if (IsCompleted == false)
            {
                Complete(VoidType.Value);
                _cloverChaseClientEvents.InfoPopup(CloverInfoEventValue.Closed);
            }
            return true;
        }
    }
}
