using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.EndlessOffer.Services;

namespace Solrivex.FeaturePlugins.EndlessOffer.Actions
{
    /// <summary>
    /// Runs once the offer's time is up: the offer has no end scene of its own, so the step asks
    /// the server for the state that follows the ended offer. The manager polls for a new offer
    /// only while it holds none, so without this it would keep the ended one.
    /// </summary>
    [FlowAction(EndlessOfferConstants.Actions.EndPromotion)]
    public class EndlessOfferEndPromotionAction : IFlowAction
    {
        private readonly IEndlessOfferManager _featureManager;

        public EndlessOfferEndPromotionAction(IEndlessOfferManager featureManager)
        {
            _featureManager = featureManager;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            return _featureManager.Refresh();
        }
    }
}
