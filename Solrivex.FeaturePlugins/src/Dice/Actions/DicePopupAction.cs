/*
 * Registered as the flow action "dice.popup". Executing it starts a DicePopupOperation on the
 * environment's context, and the action finishes when that operation's task completes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Dice.UI;

namespace Solrivex.FeaturePlugins.Dice.Actions
{
    [FlowAction("dice.popup")]
    public class DicePopupAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {                                 
            await environment.Context.StartOperation<DicePopupOperation>().ConfigureAwait(false);
        }
    }
}
