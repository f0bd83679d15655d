/*
 * Flow name "war_end_promotion" runs WarEndOperation through OperationAction.
 */
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.War.UI;

namespace Solrivex.FeaturePlugins.War.Actions
{
    [FlowAction("war_end_promotion")]
    public class WarEndAction : OperationAction<WarEndOperation>
    {
    }
}
