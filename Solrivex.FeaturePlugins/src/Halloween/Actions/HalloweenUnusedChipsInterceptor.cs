/*
 * Wraps every BackToLobby flow in Halloween actions. The background refresh starts before all
 * existing actions; after them, the refresh is awaited and then unused chips are checked.
 */
using Solrivex.Common.Flows;

namespace Solrivex.FeaturePlugins.Halloween.Actions
{
    public class HalloweenUnusedChipsInterceptor : FilteredFlowInterceptor
    {
        protected override bool ShouldProcessFlow(FlowDescription description)
        {
            return description.Type == "BackToLobby";
        }

        protected override void DoProcess(FlowDescription description)
        {
            description.Actions.Insert(0, new FlowActionDescription("halloween.background_refresh_start"));
            description.Actions.Add(new FlowActionDescription("halloween.background_refresh_end"));
            // Appended after the end action, so the check reads state only once the refresh has
            // finished.
            description.Actions.Add(new FlowActionDescription("halloween.check_unused_chips"));
        }
    }
}
