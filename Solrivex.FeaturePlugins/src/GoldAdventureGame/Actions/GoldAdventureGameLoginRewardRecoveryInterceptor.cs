/*
 * Adds the goldAdventureGame.recovery action to the Before list of each Login or Relogin flow
 * description; the filter skips every other flow type.
 */
using Solrivex.Common.Flows;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Actions
{
    public class GoldAdventureGameLoginRewardRecoveryInterceptor : FilteredFlowInterceptor
    {
        protected override bool ShouldProcessFlow(FlowDescription description)
        {
            return description.Type == "Login" || description.Type == "Relogin";
        }

        protected override void DoProcess(FlowDescription description)
        {
            description.Before.Add(new FlowActionDescription("goldAdventureGame.recovery"));
        }
    }
}
