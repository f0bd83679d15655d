/*
 * Refreshes the feature state, or starts a new cycle when the round is finished, and then opens
 * the popup operation. A null State counts as not finished, so it leads to a refresh.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.FeaturePlugins.CandylandMagic.UI;

namespace Solrivex.FeaturePlugins.CandylandMagic.Actions
{
    [FlowAction("candyland_magic.popup")]
    public class CandylandMagicPopupAction : IFlowAction
    {
        private readonly ICandylandMagicManager _featureManager;

        public CandylandMagicPopupAction(ICandylandMagicManager featureManager)
        {
            _featureManager = featureManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Comparing with true turns a null State or a null flag into false.
            if (_featureManager.State?.RoundFinished == true)
            {
                await _featureManager.StartNextCycle().ConfigureAwait(false);
            }
            else
            {
                await _featureManager.Refresh().ConfigureAwait(false);
            }

            await environment.Context.StartOperation<CandylandMagicPopupOperation>().ConfigureAwait(false);
        }
    }
}
