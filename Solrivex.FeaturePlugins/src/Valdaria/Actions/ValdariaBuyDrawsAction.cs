/*
 * Handles the "buy_draws_action" flow action. It first logs a personal-offer trigger taken from
 * the action parameters, and stops if an offer was displayed. Otherwise it reads the Valdaria
 * state's payment option. If that option has extra purchase items, it starts
 * ValdariaExtraPoOperation. If not, or if the state or option is null, it starts
 * ValdariaBuyDrawsOperation.
 */
using Solrivex.Common.Flows;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.FeaturePlugins.Valdaria.UI;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Valdaria.Actions
{
    [FlowAction("buy_draws_action")]
    public class ValdariaBuyDrawsAction : IFlowAction
    {
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly IValdariaManager _featureManager;
        private readonly FlowActionDescription _actionDescription;

        public ValdariaBuyDrawsAction(FlowActionDescription actionDescription, IPersonalOffersManager personalOffersManager, IValdariaManager featureManager)
        {
            _personalOffersManager = personalOffersManager;
            _featureManager = featureManager;
            _actionDescription = actionDescription;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // A displayed personal offer replaces the purchase flow entirely.
            if (await TryShowPersonalOffer(environment).ConfigureAwait(false))
            {
                return;
            }

            var paymentOptionWrapper = _featureManager.State?.SourceAwarePaymentOptionWrapper;
            var extraPurchaseItems = paymentOptionWrapper?.PaymentOption?.ExtraPurchaseItems;
            // A null or empty item list falls through to the plain buy-draws operation.
            if (extraPurchaseItems != null && extraPurchaseItems.Count > 0)
            {
                await environment.Context.StartOperation<ValdariaExtraPoOperation>().ConfigureAwait(false);
            }
            else
            {
                await environment.Context.StartOperation<ValdariaBuyDrawsOperation>().ConfigureAwait(false);
            }
        }

        private async Task<bool> TryShowPersonalOffer(IExecutionEnvironment environment)
        {
            // The "TriggerType" parameter must hold a TriggerType. Otherwise "as" yields null, and
            // trigger.Value throws InvalidOperationException.
            var trigger = _actionDescription.Params["TriggerType"] as TriggerType?;
            var poResult = await _personalOffersManager.LogTrigger(trigger.Value, environment.Context, true).ConfigureAwait(false);

            // Only WasDisplayed matters; the rest of the result is ignored.
            if (poResult.WasDisplayed)
            {
                return true;
            }

            return false;
        }
    }
}
