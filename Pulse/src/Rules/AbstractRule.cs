/*
 * Base for event rules: Test judges an event, and Reset does nothing by default.
 */
using Pulse.Events;

namespace Pulse.Rules
{
    public abstract class AbstractRule
    {
        public abstract bool Test(Event ev);
        public virtual void Reset() { }
    }
}
