/*
 * Wraps the incoming animation in a RepeatAction, so in a chain everything applied before it is
 * repeated.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation
{
    public class RepeatStrategy : IAnimationStrategy
    {
        public AbstractAction ApplyStrategy(AbstractAction animation)
        {
            return new RepeatAction(animation);
        }
    }
}
