/*
 * Flow action "tournaments.popup" that starts TournamentsPopupOperation and awaits the returned
 * task.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Tournaments.UI;

namespace Solrivex.FeaturePlugins.Tournaments.Actions
{
    [FlowAction("tournaments.popup")]
    public class TournamentsPopupAction: IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<TournamentsPopupOperation>().ConfigureAwait(false);
        }
    }
}
