/*
 * Accepts integer deltas and post-processes an analytics event's string properties under a key.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Common.Analytics.Processor
{
    public interface IAnalyticsProcessor
    {
        void Add(int delta);
        void Postprocess(string key, Dictionary<string, string> props);
    }
}
