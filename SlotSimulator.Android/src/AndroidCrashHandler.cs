/*
 * Routes unhandled exceptions from the Android runtime, the app domain and unobserved tasks into
 * one path that logs them and, while Enabled is true, writes them as crash traces. Initialize
 * registers a HockeyApp crash manager whose listener auto-uploads reports with the app version,
 * the user id and the tail of the latest log file, and initializes TraceWriter with that same
 * listener. Each handler is removed before it is added, so calling Initialize again does not
 * subscribe twice.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Solrivex.Common.Dev;
using Solrivex.Common.Services;
using HockeyApp;
using MetroLog;
using Exception = System.Exception;
using THttpClient = System.Net.Http.HttpClient;

namespace SlotSimulator.Android
{
    public static class AndroidCrashHandler
    {
        public static bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        private static bool _enabled = true;

        public static void Initialize(Activity activity, string hockeyAppId, ILocalFileSystem localFileSystem)
        {
            var crashManager = new AutosendCrashManagerListener(localFileSystem, new AndroidApplicationInfo(activity));
            CrashManager.Register(activity, hockeyAppId, crashManager);
            TraceWriter.Initialize(crashManager);

            AndroidEnvironment.UnhandledExceptionRaiser -= OnExceptionRaiser;
            AndroidEnvironment.UnhandledExceptionRaiser += OnExceptionRaiser;

            AppDomain.CurrentDomain.UnhandledException -= OnException;
            AppDomain.CurrentDomain.UnhandledException += OnException;

            System.Threading.Tasks.TaskScheduler.UnobservedTaskException -= OnTaskException;
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += OnTaskException;
        }

        private static void OnTaskException(object sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs args)
        {
            StoreException(args.Exception);
        }

        private static void OnException(object sender, System.UnhandledExceptionEventArgs args)
        {
            StoreException(args.ExceptionObject);
        }

        private static void OnExceptionRaiser(object sender, RaiseThrowableEventArgs args)
        {
            StoreException(args.Exception);
            // Marking the exception handled stops the runtime from passing it on after the trace
            // has been stored.
            args.Handled = true;
        }

        private static void StoreException(object exceptionObject)
        {
            LogManagerFactory.DefaultLogManager.GetLogger("CrashHandler").Error("Crash with unhandled exception {0}", exceptionObject);
            // The error is always logged; Enabled only decides whether a trace is written.
            if (Enabled)
            {
                var e = exceptionObject as Exception;
                // Exceptions use one WriteTrace overload, any other non-null object the other, and
                // a null object writes no trace.
                if (e != null)
                {
                    TraceWriter.WriteTrace(e, true);
                }
                else if (exceptionObject != null)
                {
                    TraceWriter.WriteTrace(exceptionObject, true);
                }
            }
        }

        private class AutosendCrashManagerListener : CrashManagerListener
        {
            /// <summary>
            /// 200 * 1024 = 204,800 bytes, the largest tail of the log sent as the crash
            /// description.
            /// </summary>
            const int MaxLogSizeByte = 200 * 1024;

            private readonly IApplicationInfo _info;
            private readonly ILocalFileSystem _fileSystem;

            public AutosendCrashManagerListener(ILocalFileSystem fileSystem, IApplicationInfo info)
            {
                _info = info;
                _fileSystem = fileSystem;
            }

            public override bool IgnoreDefaultHandler()
            {
                return true;
            }

            public override bool ShouldAutoUploadCrashes()
            {
                return true;
            }

            public override string Contact
            {
                get { return string.Format("Ver: {0}", _info.AppVersion); }
            }

            public override string Description
            {
                get { return GetLastLog(); }
            }

            private string GetLastLog()
            {
                string result = string.Empty;
                // Any exception while fetching or decoding the log leaves the description as an
                // empty string.
                try
                {
                    var bs = SolrivexLogManager.GetLastLogs(_fileSystem, 1)[0];
                    // Keeps only the last MaxLogSizeByte bytes: a 300,000-byte log skips 95,200
                    // bytes, while a shorter log is kept whole because Math.Max clamps the skip to
                    // 0.
                    bs = bs.Skip(Math.Max(0, bs.Length - MaxLogSizeByte)).ToArray();
                    result = Encoding.Default.GetString(bs);
                }
                catch
                {
                }
                return result;
            }

            public override string UserID
            {
                // A null user id is sent as an empty string.
                get { return UserInfoHolder.UserId ?? string.Empty; }
            }
        }
    }
}
