/*
 * Flow action that starts the high-roller end-of-promotion operation.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Actions
{
    using Common.Flows;
    using UI;

    [FlowAction("wheelOfWinsHrr.end_promotion")]
    public class WheelOfWinsHrrEndAction : OperationAction<WheelOfWinsHrrEndOperation>
    {
    }
}
