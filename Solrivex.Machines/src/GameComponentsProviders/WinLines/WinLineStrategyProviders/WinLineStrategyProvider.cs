/*
 * Keeps the inherited short and special win line strategies and replaces only the full win line
 * strategy with the fade-wrapped strategy from LineAnimationStrategyWithFade.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies;
using Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders
{
    public class WinLineStrategyProvider : RegularWinLineStrategyProvider
    {
        public WinLineStrategyProvider(ServiceContainer container) : base(container)
        {
        }

        public override IAnimationStrategy GetWinLineStrategy()
        {
            return LineAnimationStrategyWithFade.StrategyFadeWrap(_container);
        }
    }
}
