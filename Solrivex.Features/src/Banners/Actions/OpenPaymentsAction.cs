/*
 * Registers the flow action "banners.open_payments". Running it records the action's subtype as
 * the payment page initiator id. It then sets the next action to "shop", with the banner
 * initiator's description. The flow reads that next action through GetNextActionDescription, which
 * returns null until Execute has run.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Banners.Actions
{
    [FlowAction("banners.open_payments")]
    public class OpenPaymentsAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly FlowActionDescription _description;
        private readonly FlowContext _flowContext;
        private readonly IPersonalOffersManager _personalOffersManager;
        private FlowActionDescription _nextActionDescription;

        public OpenPaymentsAction(FlowActionDescription description, FlowContext flowContext, IPersonalOffersManager personalOffersManager)
        {
            _description = description;
            _flowContext = flowContext;
            _personalOffersManager = personalOffersManager;
        }


        public async Task Execute(IExecutionEnvironment environment)
        {
            // The subtype comes from the action description that the flow supplies at
            // construction; for banner flows this is the value passed as the description's second
            // argument.
            TrackEventUtil.PPInitiatorId = _description.SubType;
            _nextActionDescription = new FlowActionDescription("shop", PaymentPageInitiator.Banner.GetDescription());
        }

        /// <summary>
        /// Returns null if called before Execute, because the field is assigned only there.
        /// </summary>
        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}
