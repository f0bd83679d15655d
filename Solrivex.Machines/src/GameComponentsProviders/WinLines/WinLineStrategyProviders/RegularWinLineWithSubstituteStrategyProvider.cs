/*
 * Extends the regular strategies with a one-shot substitute animation. When both
 * SubstituteAnimationAction and ExpandingAnimationAction are set, the short strategy gains a final
 * step that disables reel fading, plays the expanding and substitute actions, then clears both
 * properties. While both are set, the full win line strategy is empty, and once either is missing
 * it falls back to fade, repeat and fade. So the result of GetWinLineStrategy depends on whether
 * it is called before or after that clearing step has run.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies;
using Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders
{
    public class RegularWinLineWithSubstituteStrategyProvider : RegularWinLineStrategyProvider
    {
        public RegularWinLineWithSubstituteStrategyProvider(ServiceContainer container) : base(container)
        {
            var fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            // Built once with the fade provider captured, so every substitute sequence reuses this
            // same action unless the property is replaced.
            DisableFadeAction =
                new FuncIntervalAction(() => fadeReelsProvider.EnableFade(false));
        }

        public AbstractAction SubstituteAnimationAction { get; set; }

        public AbstractAction ExpandingAnimationAction { get; set; }

        public AbstractAction DisableFadeAction { get; set; }

        public override IAnimationStrategy GetShortWinLineStrategy()
        {
            var compStrategy = new ComplexLineAnimAnimationStrategy();

            compStrategy.AddToEnd(
                LineAnimationStrategyWithFade.StrategyFadeOnBegin(_container));
            compStrategy.AddToEnd(
                RegularLineAnimationStrategy.Strategy());
            compStrategy.AddToEnd(
                LineAnimationStrategyWithFade.StrategyFadeOnEnd(_container));

            if (SubstituteAnimationAction != null && ExpandingAnimationAction != null)
            {
                // The list holds the actions as they are now. Clearing the properties in the last
                // step does not remove them from this sequence; it only stops later calls from
                // adding the substitute step again.
                compStrategy.AddToEnd(
                    new SubstituteAnimationStrategy(new List<AbstractAction>
                    {
                        DisableFadeAction,
                        ExpandingAnimationAction,
                        SubstituteAnimationAction,
                        new FuncIntervalAction(() =>
                        {
                            ExpandingAnimationAction = null;
                            SubstituteAnimationAction = null;
                        })
                    }));
            }
            return compStrategy;
        }

        public override IAnimationStrategy GetWinLineStrategy()
        {
            var compStrategy = new ComplexLineAnimAnimationStrategy();
            if (SubstituteAnimationAction == null || ExpandingAnimationAction == null)
            {
                compStrategy.AddToEnd(
                    LineAnimationStrategyWithFade.StrategyFadeOnBegin(_container));
                compStrategy.AddToEnd(
                    new RepeatStrategy());
                compStrategy.AddToEnd(
                    LineAnimationStrategyWithFade.StrategyFadeOnEnd(_container));
            }
            else
            {
                compStrategy.AddToEnd(new EmptyStrategy());
            }
                return compStrategy;
        }
    }
}
