/*
 * Popup operation that carries the SideBetsStateDto snapshot passed at construction and exposes it
 * through State for its controller. The back key is routed to the controller's CloseClicked and
 * reported as handled; the returned task is not awaited.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Network.Api.SideBets;
using Solrivex.Network.Api.SideBets.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SideBet.UI
{
    [Solrivex.Features.Common.ExecutionWrappers.SuspendGame(true)]
    public class SideBetMainPopupOperation : PopupOperation<SideBetMainPopupController, SideBetMainPopupView, VoidType>
    {
        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        public SideBetsStateDto State { get; private set; }

        public SideBetMainPopupOperation(SideBetsStateDto state, IOperationContext context, IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
            State = state;
        }

        public override bool HandleBackKey()
        {
            Controller.CloseClicked();
            return true;
        }
    }
}
