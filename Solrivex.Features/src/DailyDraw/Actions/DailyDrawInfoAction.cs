/*
 * Flow action registered under a string key that, when run, starts the daily draw info popup
 * operation in the environment's context and returns its task.
 */
namespace Solrivex.Features.DailyDraw.Actions
{
    using System.Threading.Tasks;

    using Solrivex.Common.Flows;
    using Solrivex.Features.DailyDraw.UI;

    [FlowAction("daily_draw.info")]
    public class DailyDrawInfoAction : IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            return environment.Context.StartOperation<DailyDrawInfoOperation>();
        }
    }
}
