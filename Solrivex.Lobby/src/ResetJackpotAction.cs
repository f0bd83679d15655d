/*
 * Flow action registered as ResetJackpot that clears the jackpot manager's data and then awaits
 * its re-initialization.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Jackpot;

namespace Solrivex.Lobby
{
    [FlowAction("ResetJackpot")]
    public class ResetJackpotAction : IFlowAction
    {
        private readonly IJackpotManager _jackpotManager;

        public ResetJackpotAction(IJackpotManager jackpotManager)
        {
            _jackpotManager = jackpotManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // The reset comes first so that Initialize starts from cleared data.
            _jackpotManager.ResetData();
            await _jackpotManager.Initialize();
        }
    }
}
