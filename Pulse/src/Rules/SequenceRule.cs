/*
 * Rule that passes when its child rules have passed in order, one event at a time. An event that
 * fails the awaited child leaves progress untouched.
 */
using System.Collections.Generic;
using Pulse.Events;

namespace Pulse.Rules
{
    public class SequenceRule : AbstractRule, ICompositeRule
    {
        readonly AbstractRule[] _rules;
        int _currentTestIndex;
		
        public SequenceRule(params AbstractRule[] rules)
        {
            _rules = rules;
        }

        public override bool Test(Event ev)
        {
            if (_currentTestIndex == _rules.Length)
                _currentTestIndex = 0;
            // Only the child at the current index is tested. With children A and B, events A, X, B
            // return false, false, true, and the next call starts over at A.
            _currentTestIndex += _rules[_currentTestIndex].Test(ev) ? 1 : 0;
            return _currentTestIndex == _rules.Length;
        }

        public override void Reset()
        {
            _currentTestIndex = 0;
        }

        public int CurrentTestIndex { get { return _currentTestIndex; } }

        public IReadOnlyList<AbstractRule> Rules { get { return _rules; } }
    }
}
