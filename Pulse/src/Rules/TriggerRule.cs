/*
 * Rule that flips its state each time the wrapped rule passes an event, and returns that state, so
 * it acts as a toggle.
 */
using System.Collections.Generic;
using Pulse.Events;

namespace Pulse.Rules
{
    public class TriggerRule : AbstractRule, ICompositeRule
    {
        readonly AbstractRule _rule;
        bool _test;
		
        public TriggerRule(AbstractRule rule)
        {
            _rule = rule;
            _test = false;
        }

        public override bool Test(Event ev)
        {
            // The wrapped rule is tested on every call. Results true, false, true give true, true,
            // false.
            return _test = _rule.Test(ev) ? !_test : _test;
        }

        public override void Reset()
        {
            _test = false;
        }

        public bool CurrentState { get { return _test; } }

        public AbstractRule Rule { get { return _rule; } }

        public IReadOnlyList<AbstractRule> Rules { get { return new[] { _rule }; } }
    }
}
