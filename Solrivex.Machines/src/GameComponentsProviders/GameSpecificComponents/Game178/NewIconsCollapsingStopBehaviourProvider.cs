/*
 * Collapsing stop behaviour that passes its arguments to the base unchanged, then replaces
 * ReelCollapseMonitor with the NewIconsReelsReelCollapseMonitor taken from the service container.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    
    
    internal class NewIconsCollapsingStopBehaviourProvider : CollapsingStopBehaviourProvider
    {
        public NewIconsCollapsingStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
            ReelCollapseMonitor = container.GetService<NewIconsReelsReelCollapseMonitor>();
        }
    }
}
