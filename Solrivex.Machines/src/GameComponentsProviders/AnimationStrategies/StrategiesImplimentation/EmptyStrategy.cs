/*
 * Throws away the incoming animation and returns a new empty interval action in its place, which
 * mutes it within a chain.
 */
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation
{
    public class EmptyStrategy : IAnimationStrategy
    {
        public virtual AbstractAction ApplyStrategy(AbstractAction animation)
        {
            return new EmptyIntervalAction();
        }
    }
}
