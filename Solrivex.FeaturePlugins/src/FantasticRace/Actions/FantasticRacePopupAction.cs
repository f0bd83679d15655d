/*
 * Flow action behind fantastic_race.popup that updates the race data and then opens the race
 * popup. If the current state reports a finished round, the manager starts the next cycle;
 * otherwise it refreshes. A null state takes the refresh path. The popup operation starts only
 * after that awaited call completes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.FeaturePlugins.FantasticRace.UI;

namespace Solrivex.FeaturePlugins.FantasticRace.Actions
{
    [FlowAction("fantastic_race.popup")]
    public class FantasticRacePopupAction : IFlowAction
    {
        private readonly FlowActionDescription _flowActionDescription;
        private readonly IFantasticRaceManager _featureManager;

        public FantasticRacePopupAction(FlowActionDescription flowActionDescription, IFantasticRaceManager featureManager)
        {
            _flowActionDescription = flowActionDescription;
            _featureManager = featureManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (_featureManager.State?.RoundFinished == true)
            {
                await _featureManager.StartNextCycle().ConfigureAwait(false);
            }
            else
            {
                await _featureManager.Refresh().ConfigureAwait(false);
            }
            await environment.Context.StartOperation<FantasticRacePopupOperation>().ConfigureAwait(false);
        }
    }
}
