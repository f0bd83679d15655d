/*
 * Rule that inverts its wrapped rule's result. The wrapped rule is still tested on every event, so
 * any state it keeps moves on.
 */
using System.Collections.Generic;
using Pulse.Events;

namespace Pulse.Rules
{
    public class NotRule : AbstractRule, ICompositeRule
    {
        readonly AbstractRule _rule;
		
        public NotRule(AbstractRule rule)
        {
            _rule = rule;
        }
		
        public override bool Test(Event ev)
        {
            return !_rule.Test(ev);
        }

        public AbstractRule Rule { get { return _rule; } }

        public IReadOnlyList<AbstractRule> Rules { get { return new[] { _rule }; } }
    }
}
