/*
 * Adds the "albumV6.useJoker" action to every flow whose Type is exactly "Login" or "Relogin",
 * after the actions it already lists.
 */
using Solrivex.Common.Flows;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Actions
{
    public class AlbumV6LoginInterceptor : FilteredFlowInterceptor
    {
        protected override bool ShouldProcessFlow(FlowDescription description)
        {
            return description.Type == "Login" || description.Type == "Relogin";
        }

        protected override void DoProcess(FlowDescription description)
        {
            description.Actions.Add(new FlowActionDescription("albumV6.useJoker"));
        }
    }
}
