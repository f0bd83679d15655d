using System;
using System.Diagnostics;

namespace Solrivex.Shared
{
    /// <summary>
    /// Measures the time from construction to Dispose and hands it to the callback, so a using
    /// block reports how long its body took.
    /// </summary>
    public class TimeMeter : IDisposable
    {
        private readonly Action<TimeSpan> _onMeasured;
        private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

        public TimeMeter(Action<TimeSpan> onMeasured)
        {
            _onMeasured = onMeasured;
        }

        public void Dispose()
        {
            _stopwatch.Stop();
            _onMeasured(_stopwatch.Elapsed);
        }
    }
}
