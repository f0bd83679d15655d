/*
 * Reports true for events whose runtime type exactly equals one of the configured types, so
 * derived event types do not match. The search stops at the first match, and an empty type list
 * never matches.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Events
{
    public class DisablerEventFilter : IEventFilter
    {
        private readonly IEnumerable<Type> _eventTypes;

        public DisablerEventFilter(IEnumerable<Type> eventTypes)
        {
            _eventTypes = eventTypes;
        }

        public DisablerEventFilter(params Type[] eventTypes)
        {
            _eventTypes = eventTypes;
        }

        public bool FilterEvent (IEventListener listener, Event e)
        {
            bool isDisabled = false;
            // The stored sequence is enumerated again on every call, so a lazily built enumerable
            // is re-evaluated each time.
            foreach (Type t in _eventTypes)
            {
                isDisabled |= e.GetType () == t;
                if (isDisabled)
                {
                    break;
                }
            }
            return isDisabled;
        }
    }
}
