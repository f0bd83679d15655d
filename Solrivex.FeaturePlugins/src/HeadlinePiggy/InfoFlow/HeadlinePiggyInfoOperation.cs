/*
 * Runs the piggy info popup as a popup operation and reports its life cycle to client events. A
 * Displayed event is sent when the operation is built and a Closed event when execution finishes,
 * both tagged with the event type from the manager's constants.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.HeadlinePiggy.ClientEvents;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common.ExecutionWrappers;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.InfoFlow 
{
    [SuspendAll]
    public class HeadlinePiggyInfoOperation<TView, TManager> : PopupOperation<HeadlinePiggyInfoController<TView, TManager>, TView, VoidType>
        where TView : Node where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IHeadlinePiggyClientEvents _clientEvents;
        private readonly IHeadlinePiggyConstants<TManager> _clientConstants;

        public HeadlinePiggyInfoOperation(
            IOperationContext context, 
            IControllerFactory controllerFactory,
            IHeadlinePiggyClientEvents clientEvents,
            IHeadlinePiggyConstants<TManager> clientConstants
        ) : base(context, controllerFactory)
        {
            _clientEvents = clientEvents;
            _clientConstants = clientConstants;
            
            // Sent from the constructor, so Displayed is reported as soon as the operation is
            // created.
            _clientEvents.PiggyInfoPopup(_clientConstants.ClientEventType, HeadlinePiggyInfoPopupEventValue.Displayed);
        }

        /// <summary>
        /// The back key ends the popup with VoidType.Value and returns true to report the key as
        /// handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }

        protected override Task FinishExecution()
        {
            // Closed is sent before the base finishing steps run.
            _clientEvents.PiggyInfoPopup(_clientConstants.ClientEventType, HeadlinePiggyInfoPopupEventValue.Closed);
            return base.FinishExecution();
        }
    }
}
