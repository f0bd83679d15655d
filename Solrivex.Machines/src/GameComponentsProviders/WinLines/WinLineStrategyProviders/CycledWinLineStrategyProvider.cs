/*
 * Adds no behaviour of its own. It inherits all three strategies from
 * RegularWinLineStrategyProvider and only exposes a public constructor, which the base keeps
 * protected.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies;
using Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders
{
    public class CycledWinLineStrategyProvider : RegularWinLineStrategyProvider
    {
        public CycledWinLineStrategyProvider(ServiceContainer container) : base(container)
        {
        }
    }
}
