/*
 * Adds replacement actions after an animation: the original plays first, then the stored list
 * plays as its own nested sequence.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation
{
    public class SubstituteAnimationStrategy : IAnimationStrategy
    {
        private List<AbstractAction> _substituteAnimationActions
        {
            get;
            set;
        }

        public SubstituteAnimationStrategy(List<AbstractAction> substituteAnimationActions)
        {
            // The caller's list is stored as given, not copied, and it is passed again on every
            // ApplyStrategy call.
            _substituteAnimationActions = substituteAnimationActions;
        }

        public virtual AbstractAction ApplyStrategy(AbstractAction animation)
        {
            return new SequenceAction(animation, new SequenceAction(_substituteAnimationActions));
        }
    }
}
