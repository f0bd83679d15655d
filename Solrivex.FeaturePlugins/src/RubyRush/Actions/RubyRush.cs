/*
 * Binds two flow action names to RubyRush popups: one starts the popup operation directly, the
 * other relies on OperationAction.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.RubyRush.UI;

namespace Solrivex.FeaturePlugins.RubyRush.Actions
{
    [FlowAction("rubyRush.popup")]
    public class RubyRushMapAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            // The continuation does not need to resume on the captured context.
            await environment.Context.StartOperation<RubyRushPopupOperation>().ConfigureAwait(false);
        }
    }

    [FlowAction("rubyRush_end_promotion")]
    public class RubyRushEndAction : OperationAction<RubyRushEndPopupOperation>
    {
    }
}
