/*
 * Spin-view listener for a game with a bonus reel: on entering stopping, the stop button is
 * enabled only when the bonus reel component reports that no bonus is possible.
 */
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    internal class Game145SpinViewMachineListener : SpinViewMachineListener
    {
        private Game145BonusReelComponent _bonusReelComponent;

        public Game145SpinViewMachineListener(ServiceContainer container) : base(container)
        {
            _bonusReelComponent = container.GetService<Game145BonusReelComponent>();
        }

        public override void OnStoppingEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!_bonusReelComponent.IsBonusPossible())
            {
                ViewController.EnableStopButton();
            }
        }
    }
}
