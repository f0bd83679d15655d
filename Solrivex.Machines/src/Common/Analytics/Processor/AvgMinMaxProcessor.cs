/*
 * Keeps every value added and writes the average, minimum, maximum and median under the key with
 * suffixes. Nothing is written if no value was added.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.Common.Analytics.Processor
{
    public class AvgMinMaxProcessor : IAnalyticsProcessor
    {
        private List<int> _values = new List<int>();

        public void Add(int delta)
        {
            _values.Add(delta);
        }

        public void Postprocess(string key, Dictionary<string, string> props)
        {
            if (_values.Any())
            {
                props.Add(key + "Avg", ((int)_values.Average()).ToString());
                props.Add(key + "Min", _values.Min().ToString());
                props.Add(key + "Max", _values.Max().ToString());
                // Sorts, skips (n-1)/2 items and takes two when n is even; for 1,3,5,8 it skips
                // one and averages 3 and 5 to 4.
                props.Add(key + "Med", ((int)_values
                    .OrderBy(i => i)
                    .Skip((_values.Count - 1) / 2)
                    .Take(_values.Count > 0 && _values.Count % 2 == 0 ? 2 : 1)
                    .Average()).ToString());
            }
        }
    }
}
