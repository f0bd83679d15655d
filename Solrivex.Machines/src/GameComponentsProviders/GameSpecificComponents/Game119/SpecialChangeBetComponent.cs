
/*
 * Takes a service container and exposes min, max, index-step and extreme-max bet operations. Every
 * constructor and method body is empty, so calling any of them has no effect.
 */
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game119
{
    public class SpecialChangeBetComponent
    {
        public SpecialChangeBetComponent(ServiceContainer container)
        {
        }

        public void SetMinBet(bool userTriggered)
        {
        }

        public void SetMaxBet(bool userTriggered)
        {
        }

        public void ChangeBetIndex(int indexDelta, bool userTriggered)
        {
        }

        public void SetXtremeMaxBet(bool userTriggered)
        {
        }
    }
}
