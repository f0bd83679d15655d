/*
 * Keeps a running total of the added values and writes it under the key, writing 0 if nothing was
 * added.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Common.Analytics.Processor
{
    public class SumProcessor : IAnalyticsProcessor
    {
        private int _value;

        public void Add(int delta)
        {
            _value += delta;
        }

        public void Postprocess(string key, Dictionary<string, string> props)
        {
            props.Add(key, _value.ToString());
        }
    }
}
