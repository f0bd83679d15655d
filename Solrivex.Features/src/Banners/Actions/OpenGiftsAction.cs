/*
 * Registers the flow action "banners.open_gifts", which checks whether the execution environment
 * provides a lobby controller and then finishes at once with a completed task.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Common;

namespace Solrivex.Features.Banners.Actions
{
    [FlowAction("banners.open_gifts")]
    public class OpenGiftsAction : IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            if (environment.Provides<ILobbyController>())
            {
            }
            return Task.FromResult(VoidType.Value);
        }
    }
}
