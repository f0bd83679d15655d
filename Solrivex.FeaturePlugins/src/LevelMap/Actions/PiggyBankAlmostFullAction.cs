/*
 * Starts the piggy-bank almost-full popup operation and waits for it to finish.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.LevelMap.UI;

namespace Solrivex.FeaturePlugins.LevelMap.Actions
{
    [FlowAction("piggyBank.almostFullPopup")]
    public class PiggyBankAlmostFullAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context
                .StartOperation<PiggyBankAlmostFullPopupOperation>()
                .ConfigureAwait(false);
        }
    }
}
