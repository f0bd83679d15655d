/*
 * Immutable pair of a value and the time it was taken; EpochTime converts the time to UTC before
 * taking its epoch value.
 */
using System;
using Solrivex.Common.Util;

namespace Solrivex.Common
{
    public class TimedValue<T>
    {
        public TimedValue(DateTime time, T value)
        {
            Time = time;
            Value = value;
        }

        public T Value { get; private set; }

        public DateTime Time { get; private set; }

        public long EpochTime
        {
            get { return Time.ToUniversalTime().ToEpochTime(); }
        }
    }
}
