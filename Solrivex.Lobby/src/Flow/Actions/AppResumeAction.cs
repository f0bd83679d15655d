/*
 * Flow action registered as "AppResume" that awaits the injected notifier's resume event and does
 * not use the execution environment it receives.
 */
using System.Threading.Tasks;

using Solrivex.Common.Flows;
using Solrivex.Features.Common;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("AppResume")]
    public class AppResumeAction: IFlowAction
    {
        private readonly IAppResumeNotifier _notifier;

        public AppResumeAction(IAppResumeNotifier notifier)
        {
            _notifier = notifier;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            await _notifier.FireAppResume().ConfigureAwait(false);
        }
    }
}
