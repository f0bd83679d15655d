/*
 * Popup operation for the piggy info screen that reports a Displayed client event when
 * constructed, and a Closed event in FinishExecution before the base finishing logic. The back key
 * completes it with no result and returns true to mark the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using System.Threading.Tasks;
using Solrivex.Common.Payments;
using Solrivex.Common.DownloadableResources;

namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    [SuspendAll]
    public class HalloweenPiggyInfoOperation : PopupOperation<HalloweenPiggyInfoController, HalloweenPiggyInfoView, VoidType>
    {
        private readonly IHalloweenPiggyClientEvents _clientEvents;

        public HalloweenPiggyInfoOperation(IOperationContext context, IControllerFactory controllerFactory, IHalloweenPiggyClientEvents clientEvents)
          : base(context, controllerFactory)
        {
            _clientEvents = clientEvents;
            // Runs in the constructor, so the Displayed event is sent when the operation object is
            // created.
            _clientEvents.PiggyInfoPopup(HalloweenPiggyInfoPopupEventValue.Displayed);
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);

            return true;
        }

        protected override Task FinishExecution()
        {
            _clientEvents.PiggyInfoPopup(HalloweenPiggyInfoPopupEventValue.Closed);

            return base.FinishExecution();
        }
    }
}
