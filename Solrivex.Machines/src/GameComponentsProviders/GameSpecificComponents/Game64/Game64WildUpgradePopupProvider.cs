/*
 * Declares a game component provider that passes the service container to its base and adds
 * nothing else.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game64
{
    internal class Game64WildUpgradePopupProvider : GameComponentProvider
    {
        public Game64WildUpgradePopupProvider(ServiceContainer container) : base(container)
        {
        }
    }
}
