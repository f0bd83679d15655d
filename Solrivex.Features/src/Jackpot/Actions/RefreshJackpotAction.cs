/*
 * Flow action registered under the key refresh_jackpot; it starts the jackpot initialization
 * operation and hands its task back to the flow.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Jackpot.Initialization;

namespace Solrivex.Features.Jackpot.Actions
{
    [FlowAction("refresh_jackpot")]
    public class RefreshJackpotAction : IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            return environment.Context.StartOperation<InitJackpotOperation>();
        }
    }
}
