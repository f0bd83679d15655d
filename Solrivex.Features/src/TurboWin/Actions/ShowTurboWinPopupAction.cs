/*
 * Flow action "info_popup" that starts the turbo win info popup operation and returns its task
 * directly.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.TurboWin.Actions
{
    [FlowAction("info_popup")]
    public class ShowTurboWinPopupAction : IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            return environment.Context.StartOperation<ShowTurboWinPopupOperation>();
        }
    }
}
