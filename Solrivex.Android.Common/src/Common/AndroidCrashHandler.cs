/*
 * Installs process-wide crash reporting. Initialize must run first: it wires handlers for Android,
 * AppDomain and unobserved task exceptions, starts the Sentry SDK and keeps the file system and
 * app info in static fields for the later callbacks. Fatal exceptions go through StoreException,
 * which refreshes user details on the Sentry scope and logs locally. When Enabled, it also sends
 * the exception with the tail of a log file attached, then flushes. Unobserved task exceptions and
 * non-terminating AppDomain exceptions are only written to the local log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Runtime;
using Solrivex.Common.Dev;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Sentry;
using Solrivex.Common;

namespace Solrivex.Android.Common
{
    public static class AndroidCrashHandler
    {
        /// <summary>
        /// Upper bound on the attached log: 200 × 1024 = 204800 bytes.
        /// </summary>
        private const int MaxLogSizeByte = 200 * 1024;

        private static bool _enabled = true;
        
        private static ILocalFileSystem _fileSystem;
        private static IApplicationInfo _info;

        public static bool Enabled
        {
            get => _enabled;
            set => _enabled = value;
        }

        public static void Initialize(string sentryDns, ILocalFileSystem localFileSystem, IApplicationInfo applicationInfo)
        {
            _fileSystem = localFileSystem;
            _info = applicationInfo;
            string environment = "Release";

            UserInfoHolder.SetCrashUser = UpdateContactInfo;
            // Each handler is removed before being added, so calling Initialize again leaves one
            // subscription per event rather than two.
            AndroidEnvironment.UnhandledExceptionRaiser -= OnExceptionRaiser;
            AndroidEnvironment.UnhandledExceptionRaiser += OnExceptionRaiser;
            AppDomain.CurrentDomain.UnhandledException -= OnException;
            AppDomain.CurrentDomain.UnhandledException += OnException;
            TaskScheduler.UnobservedTaskException -= OnTaskException;
            TaskScheduler.UnobservedTaskException += OnTaskException;
            SentrySdk.Init(options =>
            {
                options.Dsn = sentryDns;
                options.Release = _info.AppVersion;
                options.Environment = environment;
                options.SendClientReports = true;
                options.TracesSampleRate = 1;
                options.AttachStacktrace = true;
                options.IsGlobalModeEnabled = true;
                options.DiagnosticLevel = SentryLevel.Debug;
                options.AutoSessionTracking = true;
                options.CacheDirectoryPath = _fileSystem.GetDirectory("$CACHE").Path;
                // Sentry is told not to capture unobserved task exceptions itself, so
                // OnTaskException only logs them locally.
                options.DisableUnobservedTaskExceptionCapture();
            });
        }

        public static void UpdateContactInfo()
        {
            SentrySdk.ConfigureScope(scope =>
            {
                UserDTO user = UserInfoHolder.StaticUserDto;
                scope.User.Id = UserInfoHolder.UserId;
                if (user is not null)
                {
                    // Clearing first keeps Add from throwing on keys left by an earlier call,
                    // since Other is a dictionary.
                    scope.User.Other.Clear();
                    scope.User.Other.Add("gems", user.Gems.GetValueOrDefault().ToString());
                    scope.User.Other.Add("isCheat", user.CheatUser.GetValueOrDefault().ToString());
                }
            });
        }
        
        private static void OnTaskException(object sender, UnobservedTaskExceptionEventArgs args)
        {
            ILogger logger = LogManagerFactory.DefaultLogManager.GetLogger("CrashHandler");
            
            logger.Error("Unobserved task exception {0}", args.Exception);
        }

        private static void OnException(object sender, UnhandledExceptionEventArgs args)
        {
            // Only terminating exceptions reach StoreException and Sentry; the others are logged
            // and left alone.
            if (args.IsTerminating)
            {
                StoreException(args.ExceptionObject);
            }
            else
            {
                ILogger logger = LogManagerFactory.DefaultLogManager.GetLogger("CrashHandler");
                logger.Error("UnhandledException {0}", (args.ExceptionObject as Exception).ToString());
            }
        }

        private static void OnExceptionRaiser(object sender, RaiseThrowableEventArgs args)
        {
            StoreException(args.Exception);
            // Marks the exception handled for every type except one named exactly TestException,
            // which keeps propagating as unhandled.
            args.Handled = args.Exception.GetType().Name != "TestException";
        }

        private static void StoreException(object exceptionObject)
        {
            UpdateContactInfo();
            ILogger logger = LogManagerFactory.DefaultLogManager.GetLogger("CrashHandler");
            logger.Error("Crash with unhandled exception {0}", exceptionObject);
            // With Enabled false the crash is still logged locally but nothing goes to Sentry;
            // objects that are not Exceptions are only logged.
            if (Enabled && exceptionObject is Exception ex)
            {
                SentrySdk.CaptureException(ex, scope =>
                {
                    byte[] log = GetLastLog();

                    if (log is {Length: > 0})
                    {
                        // A fresh GUID names the attachment, and the same name is recorded under
                        // "log" in the user data, so the event points at its file.
                        Guid id = Guid.NewGuid();
                        string logName = $"log_{id}.txt"; 
                        scope.User.Other.Add("log", logName);
                        scope.ClearAttachments();
                        SentryAttachment attachment = new(AttachmentType.Default, new ByteAttachmentContent(log), logName,
                            "text/plain");
                        scope.AddAttachment(attachment);
                    }
                });
                
                // Flush blocks until queued events are sent or it times out, so the report can
                // leave before the process goes down.
                SentrySdk.Flush();
            }
        }

        private static byte[] GetLastLog()
        {
            try
            {
                byte[] allBytes = SolrivexLogManager.GetLastLogs(_fileSystem, 1)[0];
                // Keeps only the last MaxLogSizeByte bytes. A 307200-byte log skips 102400 and
                // keeps 204800. A smaller log gives Max(0, negative) = 0 and is kept whole.
                allBytes = allBytes.Skip(Math.Max(0, allBytes.Length - MaxLogSizeByte)).ToArray();
                return allBytes;
            }
            catch
            {
                //ignore errors
            }

            // Any failure, such as no log entry being returned, yields null, and StoreException
            // then sends the event without an attachment.
            return null;
        }
    }
}
