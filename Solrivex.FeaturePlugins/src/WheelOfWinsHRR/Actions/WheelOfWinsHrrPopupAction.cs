/*
 * Flow action for the high-roller wheel popup. It reuses the shared popup action base with the
 * high-roller manager and popup operation.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Actions
{
    using Common.Flows;
    using FeaturePlugins.WheelOfWins.Actions;
    using UI;
    using Solrivex.FeaturePlugins.WheelOfWinsHrr.Services;

    [FlowAction("wheelOfWinsHrr.popup")]
    public class WheelOfWinsHrrPopupAction : WheelOfWinsPopupActionBase<WheelOfWinsHrrPopupOperation>
    {
        public WheelOfWinsHrrPopupAction(IWheelOfWinsHrrManager wheelOfWinsHrrManager)
            : base(wheelOfWinsHrrManager)
        {
        }
    }
}
