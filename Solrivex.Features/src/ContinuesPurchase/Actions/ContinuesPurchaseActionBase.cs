/*
 * Runs the continuous-purchase operation as a flow step and passes on whatever action the listener
 * created while it ran. Execute sets the subclass's initiator for analytics and starts listening.
 * It then runs the operation, stores the chosen card id in shared flow data when the result is
 * valid, and reads the listener's last created action. GetNextAction returns that action, so it
 * has a value only after Execute. The two subclasses differ only in their initiator and flow
 * action name.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using System.Threading.Tasks;
using Solrivex.Features.ContinuesPurchase.ClientEvents;
using Solrivex.Features.ContinuesPurchase.Services;
using Solrivex.Features.ContinuesPurchase.UI;
using Solrivex.Features.PiggyBank;
using Solrivex.Features.Shop.Services;

namespace Solrivex.Features.ContinuesPurchase.Actions
{
    public abstract class ContinuesPurchaseActionBase : IFlowAction, INextActionProvider
    {
        private readonly FlowContext _flowContext;
        private readonly PurchaseStartMachineActionCreatorListener _listener;
        /// <summary>
        /// Null until Execute reaches the end of its try block; GetNextAction returns it unchanged.
        /// </summary>
        private IFlowAction _nextAction;

        protected abstract ContinuesPurchaseInitiator GetInitiator();

        public ContinuesPurchaseActionBase(FlowContext flowContext, PurchaseStartMachineActionCreatorListener listener)
        {
            _flowContext = flowContext;
            _listener = listener;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // The initiator stays set for the whole operation, so events raised inside it report
            // this source; disposal resets it to Unknown.
            using (ContinuesPurchaseEvents.Withinitiator(GetInitiator()))
            {
                _listener.StartListening(_flowContext);

                try
                {
                    var cpOperation = environment.Context.InitOperation<ContinuesPurchaseOperation>();
                    cpOperation.SetCloseByButton(true);

                    var operation = await environment.Context.StartOperation<ContinuesPurchaseOperation>(cpOperation).ConfigureAwait(false);

                    if (operation.IsCompleted && operation.ResultTask.Result != null && operation.ResultTask.Result.IsValid)
                    {
                        _flowContext.Data["cardId"] = operation.ResultTask.Result.ConfigData.CardId;
                    }

                    // Read whether or not the result was valid, so a closed or failed operation
                    // still yields the listener's last action, which may be null.
                    _nextAction = _listener.LastCreatedAction;
                }
                finally
                {
                    // Placed in finally so the listener is detached even when the operation
                    // throws.
                    _listener.Stoplistening();
                }
            }
        }

        public IFlowAction GetNextAction()
        {
            return _nextAction;
        }
    }

    [FlowAction("continuous_purchase")]
    public class ContinuesPurchaseAction : ContinuesPurchaseActionBase
    {
        public ContinuesPurchaseAction(FlowContext flowContext, PurchaseStartMachineActionCreatorListener listener) : base(flowContext, listener)
        {
        }

        protected override ContinuesPurchaseInitiator GetInitiator()
        {
            return ContinuesPurchaseInitiator.CampaignAction;
        }
    }

    [FlowAction("continuous_purchase_click")]
    public class ContinuesPurchaseClickAction : ContinuesPurchaseActionBase
    {
        public ContinuesPurchaseClickAction(FlowContext flowContext, PurchaseStartMachineActionCreatorListener listener) : base(flowContext, listener)
        {
        }

        protected override ContinuesPurchaseInitiator GetInitiator()
        {
            return ContinuesPurchaseInitiator.Lobby;
        }
    }
}
