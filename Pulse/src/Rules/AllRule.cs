/*
 * Rule that passes only when every child rule passes an event. Testing stops at the first failure,
 * so later children never see that event.
 */
using System.Collections.Generic;
using Pulse.Events;

namespace Pulse.Rules
{
    public class AllRule : AbstractRule, ICompositeRule
    {
        readonly AbstractRule[] _rules;
        public AllRule(params AbstractRule[] rules)
        {
            _rules = rules;
        }

        public override bool Test(Event ev)
        {
            for (int i = 0; i < _rules.Length; i++)
            {
                if (!_rules[i].Test(ev))
                    return false;
            }
            // An empty rule list passes every event.
            return true;
        }

        public IReadOnlyList<AbstractRule> Rules { get { return _rules; } }
    }
}
