/*
 * Pairs a value with a DateTime. Both are set in the constructor and are read-only from outside.
 */
using System;

namespace Solrivex.Features.Contests.Services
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
    }
}
