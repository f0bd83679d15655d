/*
 * Rule that passes only on the first event its wrapped rule passes. After that it fails every
 * event without testing the wrapped rule, until Reset.
 */
using System.Collections.Generic;
using Pulse.Events;

namespace Pulse.Rules
{
    public class SwitchOffRule : AbstractRule, ICompositeRule
    {
        readonly AbstractRule _rule;
        bool _test;
		
        public SwitchOffRule(AbstractRule rule)
        {
            _rule = rule;
            _test = false;
        }

        public override bool Test(Event ev)
        {
            // With the wrapped rule giving false, true, true, calls return false, true, false.
            return !_test && (_test = _rule.Test(ev));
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
