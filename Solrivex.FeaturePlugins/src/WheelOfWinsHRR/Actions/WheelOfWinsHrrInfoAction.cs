/*
 * Flow action that starts the high-roller wheel info operation.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Actions
{
    using Common.Flows;
    using UI;

    [FlowAction("wheelOfWinsHrr.info")]
    public class WheelOfWinsHrrInfoAction : OperationAction<WheelOfWinsHrrInfoOperation>
    {
    }
}
