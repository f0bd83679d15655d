/*
 * Runs the continues-purchase popup from an in-app message and passes on whichever flow action was
 * created while it was open. InnerExecute opens an Inapp analytics initiator scope and starts the
 * listener on the flow context. It then starts a ContinuesPurchaseOperation and waits for it. The
 * listener's last created action is stored for GetNextAction, and listening stops in a finally
 * block.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.ContinuesPurchase.ClientEvents;
using Solrivex.Features.ContinuesPurchase.UI;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Shop.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.ContinuesPurchase.Inapps
{
    public class ContinuesPurchaseAction : InAppHandlerAction, INextActionProvider
    {
        private readonly FlowContext _flowContext;
        private readonly PurchaseStartMachineActionCreatorListener _listener;

        /// <summary>
        /// Set only after the operation completes, so GetNextAction returns null before then or if
        /// the operation throws.
        /// </summary>
        private IFlowAction _nextAction;
        
        public ContinuesPurchaseAction(FlowContext flowContext,
            InAppMessageDTO inapp, 
            FlowActionDescription parentActionDescription, 
            IAnalyticsService analytics,
            PurchaseStartMachineActionCreatorListener listener) : base(inapp, parentActionDescription, analytics)
        {
            _flowContext = flowContext;
            _listener = listener;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            using (ContinuesPurchaseEvents.Withinitiator(ContinuesPurchaseInitiator.Inapp))
            {
                _listener.StartListening(_flowContext);
                try
                {
                    var cpOperation = environment.Context.InitOperation<ContinuesPurchaseOperation>();
                    cpOperation.SetCloseByButton(true);
                    await environment.Context.StartOperation(cpOperation).ConfigureAwait(false);
                    _nextAction = _listener.LastCreatedAction;
                }
                finally
                {
                    _listener.Stoplistening();
                }
            }
        }

        public IFlowAction GetNextAction()
        {
            return _nextAction;
        }
    }
}
