/*
 * Builds composite animation strategies for win lines. Each is a fresh
 * ComplexWinLineAnimaitionWithCheckStategy with a fade-in step, a middle step and a fade-out step,
 * added in that order. The short and special variants are identical and use the regular line
 * animation in the middle, while the full win line variant uses a RepeatStrategy instead. Every
 * method is virtual, so subclasses can replace single variants.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies;
using Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders
{
    public class RegularWinLineStrategyProvider : IWinLineStrategyProvider
    {
        /// <summary>
        /// Shared with subclasses, which pass it to the fade strategies they build.
        /// </summary>
        protected readonly ServiceContainer _container;

        /// <summary>
        /// Protected, so only subclasses can be created, and they supply the container the fade
        /// steps use.
        /// </summary>
        protected RegularWinLineStrategyProvider(ServiceContainer container)
        {
            _container = container;
        }

        public virtual IAnimationStrategy GetShortWinLineStrategy()
        {
            var compStrategy = new ComplexWinLineAnimaitionWithCheckStategy();
            compStrategy.AddToEnd(
                LineAnimationStrategyWithFade.StrategyFadeOnBegin(_container));
            compStrategy.AddToEnd(
                RegularLineAnimationStrategy.Strategy());
            compStrategy.AddToEnd(
                LineAnimationStrategyWithFade.StrategyFadeOnEnd(_container));
            return compStrategy;
        }

        public virtual IAnimationStrategy GetSpecialWinLineStrategy()
        {
            var compStrategy = new ComplexWinLineAnimaitionWithCheckStategy();
            compStrategy.AddToEnd(
                LineAnimationStrategyWithFade.StrategyFadeOnBegin(_container));
            compStrategy.AddToEnd(
                RegularLineAnimationStrategy.Strategy());
            compStrategy.AddToEnd(
                LineAnimationStrategyWithFade.StrategyFadeOnEnd(_container));
            return compStrategy;
        }

        public virtual IAnimationStrategy GetWinLineStrategy()
        {
            var compStrategy = new ComplexWinLineAnimaitionWithCheckStategy();
            compStrategy.AddToEnd(
                LineAnimationStrategyWithFade.StrategyFadeOnBegin(_container));
            compStrategy.AddToEnd(
                new RepeatStrategy());
            compStrategy.AddToEnd(
                LineAnimationStrategyWithFade.StrategyFadeOnEnd(_container));
            return compStrategy;
        }
    }
}
