/*
 * Clears the notification type on the data-integrity object and returns an already completed
 * Task<bool> holding true, which callers see only as a finished Task.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("ResetNotificationType")]

    public class ResetNotificationTypeAction: IFlowAction
    {
        private readonly IDataIntegrity _dataIntegrity;

        public ResetNotificationTypeAction(IDataIntegrity dataIntegrity)
        {
            _dataIntegrity = dataIntegrity;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            _dataIntegrity.NotificationType = null;
            return Task.FromResult(true);
        }
    }
}
