/*
 * Builds an ordered chain of animation strategies. ApplyStrategy passes the animation through each
 * registered strategy in turn, and each one gets the previous one's output, so the order of the
 * list decides how the wrappers nest.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation
{
    public class ComplexLineAnimAnimationStrategy : IAnimationStrategy
    {
        protected readonly List<IAnimationStrategy> _strategies = new List<IAnimationStrategy>();
        public void AddToBegin(IAnimationStrategy strategy)
        {
            _strategies.Insert(0, strategy);
        }

        public void AddToEnd(IAnimationStrategy strategy)
        {
            _strategies.Add(strategy);
        }

        public void AddToEnd(List<IAnimationStrategy> strategies)
        {
            _strategies.AddRange(strategies);
        }

        /// <summary>
        /// Each item is inserted at the front in turn, so the list ends up reversed: adding [a, b]
        /// to [x] gives [b, a, x].
        /// </summary>
        public void AddToBegin(List<IAnimationStrategy> strategies)
        {
            foreach (var strategy in strategies)
            {
                AddToBegin(strategy);
            }
        }

        public virtual AbstractAction ApplyStrategy(AbstractAction animation)
        {
            foreach (var strategy in _strategies)
            {
                animation = strategy.ApplyStrategy(animation);
            }
            return animation;
        }
    }
}
