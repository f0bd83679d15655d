// Small replacement of the MetroLog logging library, written from the project's callers.
using System;
using System.Threading.Tasks;
using MetroLog.Targets;

namespace MetroLog
{
    /// <summary>
    /// Where entries go: each target takes the entries from its minimum to its maximum level,
    /// both included. Nothing is written while IsEnabled is false.
    /// </summary>
    public class LoggingConfiguration
    {
        private readonly object _lock = new object();
        private Binding[] _bindings = new Binding[0];

        public bool IsEnabled { get; set; } = true;

        public void AddTarget(LogLevel min, LogLevel max, Target target)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            lock (_lock)
            {
                var bindings = new Binding[_bindings.Length + 1];
                _bindings.CopyTo(bindings, 0);
                bindings[_bindings.Length] = new Binding(min, max, target);
                _bindings = bindings;
            }
        }

        internal bool IsLevelEnabled(LogLevel level)
        {
            if (!IsEnabled)
                return false;
            foreach (var binding in _bindings)
                if (binding.Takes(level))
                    return true;
            return false;
        }

        internal void Write(LogWriteContext context, LogEventInfo info)
        {
            if (!IsEnabled)
                return;
            foreach (var binding in _bindings)
            {
                if (!binding.Takes(info.Level))
                    continue;
                Task<LogWriteOperation> write;
                try
                {
                    write = binding.Target.WriteAsync(context, info);
                }
                catch (Exception)
                {
                    // A failing target loses the entry but never fails the code that logs.
                    continue;
                }
                // Asynchronous targets finish on their own; a late failure is observed and dropped.
                write.ContinueWith(t => { _ = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
            }
        }

        private sealed class Binding
        {
            private readonly LogLevel _min;
            private readonly LogLevel _max;

            public Binding(LogLevel min, LogLevel max, Target target)
            {
                _min = min;
                _max = max;
                Target = target;
            }

            public Target Target { get; }

            public bool Takes(LogLevel level)
            {
                return level >= _min && level <= _max;
            }
        }
    }
}
