/*
 * Hands out animation strategies for three win-line cases: short, special and regular win lines.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders
{
    using Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies;

    public interface IWinLineStrategyProvider
    {
        IAnimationStrategy GetShortWinLineStrategy();
        IAnimationStrategy GetSpecialWinLineStrategy();
        IAnimationStrategy GetWinLineStrategy();
    }
}
