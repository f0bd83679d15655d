/*
 * Flow action that starts UpdateMegaBonusInfoOperation on the environment's context and does not
 * complete until that operation has finished.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Login.Initialization;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("RefreshDailyBonus")]
    public class RefreshDailyBonusAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<UpdateMegaBonusInfoOperation>()
                             .ConfigureAwait(false);
        }
    }
}
