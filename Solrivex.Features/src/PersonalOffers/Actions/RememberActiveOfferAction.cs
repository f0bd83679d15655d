/*
 * Stores the active offer's numeric id in the flow data, so that a later PersonalOfferAction in
 * the same flow can recognise that offer. With no active offer the data is left untouched, and any
 * earlier value stays.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.Features.PersonalOffers.Actions
{
    [FlowAction("RememberActiveOffer")]
    public class RememberActiveOfferAction : IFlowAction
    {
        public const string RememberedActiveOfferKey = "ActiveOffer";

        private readonly FlowContext _flowContext;
        private readonly IPersonalOffersManager _personalOffersManager;

        public RememberActiveOfferAction(FlowContext flowContext, IPersonalOffersManager personalOffersManager)
        {
            _flowContext = flowContext;
            _personalOffersManager = personalOffersManager;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            var po = _personalOffersManager.ActiveOffer;
            if (po != null)
            {
                // Stored as a boxed int. PersonalOfferAction casts it back with (int), so the
                // stored type must stay int.
                _flowContext.Data[RememberedActiveOfferKey] = po.PersonalOffer.Id;
            }

            return Task.FromResult(VoidType.Value);
        }
    }
}
