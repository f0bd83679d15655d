/*
 * Game 153 wheel actions. They activate the wheel from wheel info, update its win value, and show
 * it on the frozen reel for a free-spins type.
 */
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Wheel
{
    public interface IGame153WheelFeature
    {
        AbstractAction ActivateWheelFeature(Game153WheelInfo wheelInfo);

        AbstractAction UpdateWheelWinValue(double value);

        AbstractAction ShowWheelOnFreezedReel(string fsType);
    }
}
