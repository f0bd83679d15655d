/*
 * Starts the settings operation and waits for it to finish. CanBreak is true by default and
 * virtual, so a derived action can report otherwise.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Settings;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("Settings")]
    public class SettingsAction: IFlowAction, IBreakableAction
    {
        public virtual async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<SettingsOperation>().ConfigureAwait(false);
        }

        public virtual bool CanBreak { get; } = true;
    }
}
