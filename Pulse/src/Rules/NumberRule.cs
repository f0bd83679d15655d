/*
 * Rule that passes when exactly a given number of its child rules pass the same event.
 */
using System.Collections.Generic;
using Pulse.Events;

namespace Pulse.Rules
{
    public class NumberRule : AbstractRule, ICompositeRule
    {
        readonly AbstractRule[] _rules;
        readonly int _positiveRulesNumber;

        public NumberRule(int positiveRulesNumber, params AbstractRule[] rules)
        {
            _rules = rules;
            _positiveRulesNumber = positiveRulesNumber;
        }

        public override bool Test(Event ev)
        {
            int count = 0;
            // There is no short circuit, so every child is tested and every stateful child
            // advances. With a target of 2, two passes out of three give true, and three passes
            // give false.
            for (int i = 0; i < _rules.Length; i++)
				count += _rules[i].Test(ev) ? 1 : 0;
            return _positiveRulesNumber == count;
        }

        public int PositiveRulesNumber { get { return _positiveRulesNumber; } }

        public IReadOnlyList<AbstractRule> Rules { get { return _rules; } }
    }
}
