/*
 * Flow action registered as "InitMachinesDownloads" that only starts the machine-downloads
 * initialization operation in the current context and awaits it.
 */
using System.Threading.Tasks;

using Solrivex.Common.Flows;
using Solrivex.Features.Login.Initialization;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("InitMachinesDownloads")]
    public class InitMachinesDownloadsAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<InitMachinesDownloadsOperation>().ConfigureAwait(false);
        }
    }
}
