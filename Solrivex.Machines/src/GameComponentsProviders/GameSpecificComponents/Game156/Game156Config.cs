/*
 * Declares the Game156 feature config, which keeps every default of BaseSlotFeatureConfig
 * unchanged.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156
{
    public class Game156Config : BaseSlotFeatureConfig
    {
        public Game156Config()
        {

        }
    }
}
