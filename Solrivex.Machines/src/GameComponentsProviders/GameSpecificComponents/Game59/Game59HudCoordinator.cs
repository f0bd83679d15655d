/*
 * Game59 HUD coordinator that overrides the base CanChangeBet check so it returns true in every
 * case.
 */
using Solrivex.Machines.Slots.Common.Footer;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    class Game59HudCoordinator : HudCoordinator
    {
        public Game59HudCoordinator(ServiceContainer container) : base(container)
        {
		}

        public override bool CanChangeBet => true;
    }
}
