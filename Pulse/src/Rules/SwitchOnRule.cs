/*
 * Rule that mirrors its wrapped rule until that rule passes once. From then on it passes every
 * event without testing the wrapped rule again, until Reset.
 */
using System.Collections.Generic;
using Pulse.Events;

namespace Pulse.Rules
{
    public class SwitchOnRule : AbstractRule, ICompositeRule
    {
        readonly AbstractRule _rule;
        bool _test;
		
        public SwitchOnRule(AbstractRule rule)
        {
            _rule = rule;
            _test = false;
        }

        public override bool Test(Event ev)
        {
            // With the wrapped rule giving false, true, false, calls return false, true, true.
            return !_test ? _test = _rule.Test(ev) : true;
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
