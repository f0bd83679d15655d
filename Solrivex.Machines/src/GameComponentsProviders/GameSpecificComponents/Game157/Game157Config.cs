/*
 * Game-specific feature configuration that adds nothing to BaseSlotFeatureConfig.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    public class Game157Config : BaseSlotFeatureConfig
    {
    }
}
