/*
 * Flow action registered as scratchCards.popup, which starts the scratch-cards popup operation in
 * the flow's context and finishes when that start call's task finishes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.ScratchCards.UI;

namespace Solrivex.FeaturePlugins.ScratchCards.Actions
{
    [FlowAction("scratchCards.popup")]
    public class ScratchCardsMapAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<ScratchCardsPopupOperation>().ConfigureAwait(false);
        }
    }
}
