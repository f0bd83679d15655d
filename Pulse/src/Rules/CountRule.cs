/*
 * Rule that passes once its wrapped rule has passed a set number of events, counting across calls.
 */
using System.Collections.Generic;
using Pulse.Events;

namespace Pulse.Rules
{
    public class CountRule : AbstractRule, ICompositeRule
    {
        readonly AbstractRule _rule;
        readonly int _positiveTestCount;
        int _currentCount;

        public CountRule(AbstractRule rule, int positiveTestCount)
        {
            _rule = rule;
            _positiveTestCount = positiveTestCount;
        }
		
        public override bool Test(Event ev)
        {
            // Counting restarts after the target was hit on the previous call. With a target of 3
            // and a wrapped rule passing every event, calls return false, false, true, then false
            // again.
            if (_currentCount == _positiveTestCount)
                _currentCount = 0;
            _currentCount += _rule.Test(ev) ? 1 : 0;
            return _currentCount == _positiveTestCount;
        }

        /// <summary>
        /// Clears only this counter; the wrapped rule keeps its own state.
        /// </summary>
        public override void Reset()
        {
            _currentCount = 0;
        }

        public int CurrentCount { get { return _currentCount; } }
        public int PositiveTestCount { get { return _positiveTestCount; } }
        public AbstractRule Rule { get { return _rule; } }
        public IReadOnlyList<AbstractRule> Rules { get { return new[] { _rule }; } } 
    }
}
