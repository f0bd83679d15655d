/*
 * Sets up MetroLog once per process. It builds a configuration that sends Info to Fatal entries,
 * formatted by SolrivexLogLayout, to targets made by a factory. It installs that configuration as
 * the default and sends Pulse's log output into MetroLog. The instance part supplies the targets:
 * it deletes PrevLog.log, prunes old files in "$LOGS", and returns one file target named with the
 * current time.
 */
using System;
using System.Linq;
using Solrivex.Common.Services;
using MetroLog;
using MetroLog.Layouts;
using MetroLog.Targets;

namespace Solrivex.Common.Dev
{
    class LogInitializer
    {
        /// <summary>
        /// Static, so only the first Initialize in the process takes effect, whichever instance
        /// makes the call.
        /// </summary>
        private static bool _isInitialized;

        private readonly ILocalFileSystem _fileSystem;
        private readonly string _logDirPath;

        public LogInitializer(ILocalFileSystem fileSystem, string logDirPath)
        {
            _fileSystem = fileSystem;
            _logDirPath = logDirPath;
        }

        public void Initialize()
        {
            Initialize(GetLogTargets);
        }

        private Target[] GetLogTargets(Layout layout)
        {
            // The time stamp runs from year down to ten-millionths of a second. Names of this form
            // sort as text in time order, which the pruning below relies on.
            string currentLogFilePath = System.IO.Path.Combine(_logDirPath, $"zlog_{DateTime.Now:yyyyMMdd-HHmmss-fffffff}.log");
            string prevLogFilePath = System.IO.Path.Combine(_logDirPath, $"PrevLog.log");
            DeleteFile(prevLogFilePath);
            // Lists "$LOGS" itself and keeps only the three newest names. For example, names
            // A<B<C<D<E keep E, D and C and delete B and A. Pruning happens before the new file
            // exists, so up to four files can remain afterwards.
            foreach (var file in _fileSystem.GetDirectory("$LOGS").GetFiles().OrderByDescending(x => x.Name).Skip(3))
            {
                file.Delete();
            }
            return new Target[] { new LogFileTarget(layout, _fileSystem, currentLogFilePath) };
        }

        private void DeleteFile(string path)
        {
            var file = _fileSystem.GetFile(path);
            if (file.Exists)
                file.Delete();
        }

        private static void Initialize(Func<Layout, Target[]> targetsFactory)
        {
            // Later calls return at once, so the targets factory and its file cleanup also run
            // only once.
            if (_isInitialized)
                return;

            _isInitialized = true;

            var c = new LoggingConfiguration
            {
                IsEnabled = true
            };

            var targets = targetsFactory(new SolrivexLogLayout());
            foreach (var target in targets)
                c.AddTarget(MetroLog.LogLevel.Info, MetroLog.LogLevel.Fatal, target);

            LogManagerFactory.DefaultConfiguration = c;

            // Replaces Pulse's default output, so Pulse messages go through the MetroLog logger
            // named "Pulse".
            Pulse.Dev.Log.SetDefaultOutput(new PulseLogOutput());
    
            LogManagerFactory.DefaultLogManager.GetLogger("LogInitializer").Info("Start Logging");
        }
    }

    /// <summary>
    /// Adapter that passes each Pulse log line, with its format arguments, to MetroLog at Trace
    /// level.
    /// </summary>
    class PulseLogOutput : Pulse.Dev.ILogOuput
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Pulse");

        public void WriteLine(string format, params object[] args)
        {
            Log.Trace(format, args);

        }
    }
}
