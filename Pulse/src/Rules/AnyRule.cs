/*
 * Rule that passes when at least one child rule passes an event. Testing stops at the first
 * success, so later children never see that event.
 */
using System.Collections.Generic;
using Pulse.Events;

namespace Pulse.Rules
{
    public class AnyRule : AbstractRule, ICompositeRule
    {
        readonly AbstractRule[] _rules;
        public AnyRule(params AbstractRule[] rules)
        {
            _rules = rules;
        }

        public override bool Test(Event ev)
        {
            for (int i = 0; i < _rules.Length; i++)
            {
                if (_rules[i].Test(ev))
                    return true;
            }
            // An empty rule list fails every event.
            return false;
        }
    
        public IReadOnlyList<AbstractRule> Rules { get { return _rules; } }
    }
}
