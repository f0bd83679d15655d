/*
 * Flow action that records a request to open the shop as the next step, but only when
 * IDataIntegrity reports the payment-page link flag. The flow reads the request through
 * GetNextActionDescription after Execute.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Shared.Utils;
using ClientEventsTracking = Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.Shop.Actions
{
    [FlowAction("payment_page_link")]
    public class PaymentPageLinkAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly IDataIntegrity _dataIntegrity;

        public PaymentPageLinkAction(IDataIntegrity dataIntegrity)
        {
            _dataIntegrity = dataIntegrity;
        }

        /// <summary>
        /// Stays null until Execute sees the flag on, and a later run with the flag off does not
        /// clear it.
        /// </summary>
        private FlowActionDescription _nextAction;

        /// <summary>
        /// A shop action tagged as started from an inbox message is set only when the payment-page
        /// link flag is on.
        /// </summary>
        public Task Execute(IExecutionEnvironment environment)
        {
            if (_dataIntegrity.GetIsPaymentPageLink())
            {
                // No page argument is passed here, unlike the shop-page actions, so only the link
                // initiator is recorded.
                _nextAction = new FlowActionDescription("shop", ClientEventsTracking.PaymentPageInitiator.Link.GetDescription());
            }

            return Task.FromResult(true);
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
