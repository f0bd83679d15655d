/*
 * Brings the feature's state up to date and then opens the map screen. If the current round is
 * finished, the challenge is restarted instead of refreshed. Either call is awaited before the map
 * operation starts, so the map opens on updated state. When the action was launched with sub-type
 * mystery_chip, its id is passed on to the map operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.CashInVegas.UI;

namespace Solrivex.FeaturePlugins.CashInVegas.Actions
{
    [FlowAction("cash_in_vegas.map")]
    public class CashInVegasMapAction : IFlowAction
    {
        private readonly FlowActionDescription _flowActionDescription;
        private readonly ICashInVegasManager _cashInVegasManager;

        public CashInVegasMapAction(FlowActionDescription flowActionDescription, ICashInVegasManager cashInVegasManager)
        {
            _flowActionDescription = flowActionDescription;
            _cashInVegasManager = cashInVegasManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var state = _cashInVegasManager.State;
            // A null state or a null RoundFinished flag both count as not finished and lead to a
            // plain refresh.
            if (state != null && state.RoundFinished.GetValueOrDefault())
            {
                await _cashInVegasManager.RestartChallenge().ConfigureAwait(false);
            }
            else
            {
                await _cashInVegasManager.Refresh().ConfigureAwait(false);
            }

            // Any other sub-type yields null, so the operation still receives a single argument,
            // which is null.
            string mysteryChipId = _flowActionDescription.SubType == "mystery_chip" ? _flowActionDescription.Id : null;
            await environment.Context.StartOperation<CashInVegasMapOperation>(new object[] { mysteryChipId }).ConfigureAwait(false);
        }
    }
}
