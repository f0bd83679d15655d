/*
 * Flow action registered as "InitializeNotifications" that only starts the notifications
 * initialization operation in the current context and awaits it.
 */
using System.Threading.Tasks;

using Solrivex.Common.Flows;
using Solrivex.Features.Login.Initialization;


namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("InitializeNotifications")]
    public class InitializeNotificationsAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<InitializeNotificationsOperation>().ConfigureAwait(false);
        }
    }
}
