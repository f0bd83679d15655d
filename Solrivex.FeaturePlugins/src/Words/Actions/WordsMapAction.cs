/*
 * Handles the "words.popup" flow action by starting WordsPopupOperation on the environment's
 * context. It awaits the returned task before the action completes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Words.UI;

namespace Solrivex.FeaturePlugins.Words.Actions
{
    [FlowAction("words.popup")]
    public class WordsMapAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<WordsPopupOperation>().ConfigureAwait(false);
        }
    }
}
