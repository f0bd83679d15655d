/*
 * Transition that fires when its rule accepts an event; with no rule set it never fires. Reset
 * forwards to the rule, so whatever the rule has accumulated starts over.
 */
using Pulse.Events;
using Pulse.Rules;

namespace Pulse.Fsm
{
    public class RuleTransition : AbstractTransition
    {
        public AbstractRule Rule;

        public RuleTransition (AbstractState targetState) : this (targetState, null)
        {

        }

        public RuleTransition (AbstractState targetState, BaseState sourceState) : base (targetState, sourceState)
        {
           
        }

        public override bool EventTest(Event e)
        {
            return Rule != null && Rule.Test(e);
        }

        public override void Reset()
        {
            if (Rule != null)
                Rule.Reset();
        }
    }
}
