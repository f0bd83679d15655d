/*
 * Reuses the Game178 anticipation behaviour with the base flag set to true, and maps both the
 * sound and silent anticipation states to "idle".
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194
{
    internal class Game194AnticipationProvider : Game178AnticipationProvider
    {
        public Game194AnticipationProvider(ServiceContainer serviceContainer) : base(serviceContainer, true)
        {
        }

        protected override string StateWithSound => "idle";

        protected override string StateWithoutSound => StateWithSound;
    }
}
