/*
 * Handles the "war.popup" flow action by starting WarPopupOperation and awaiting it.
 * ConfigureAwait(false) means the continuation is not marshalled back to the captured context.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.War.UI;
using System;

namespace Solrivex.FeaturePlugins.War.Actions
{
    [FlowAction("war.popup")]
    public class WarMapAction : IFlowAction
    {
        public async System.Threading.Tasks.Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<WarPopupOperation>()
                .ConfigureAwait(false);
        }
    }
}
