/*
 * Takes an animation action and returns the action to run in its place.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies {
    public interface IAnimationStrategy {
        AbstractAction ApplyStrategy(AbstractAction animation);
    }
}
