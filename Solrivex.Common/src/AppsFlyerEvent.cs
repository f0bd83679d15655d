/*
 * A named analytics event with a mutable key/value payload; Values returns the same dictionary
 * instance, so callers and subclasses (through the protected field) fill it in place.
 */
using System.Collections.Generic;

namespace Solrivex.Common
{
    public class AppsFlyerEvent
    {
        private readonly string _eventName;
        protected readonly Dictionary<string, object> _values;

        public AppsFlyerEvent(string eventName)
        {
            _eventName = eventName;
            _values = new Dictionary<string, object>();
        }

        public Dictionary<string, object> Values
        {
            get { return _values; }
        }

        public string EventName
        {
            get { return _eventName; }
        }
    }
}
