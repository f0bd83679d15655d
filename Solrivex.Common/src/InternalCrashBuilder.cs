/*
 * Assembles an ICrashModel for an exception. The trace comes from the injected ITraceFormatter and
 * the description from the tail of the most recent log. The user id, or an empty string when no
 * user is set, is added along with a "Ver: " contact string. Build awaits the formatter before
 * reading the log synchronously.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Dev;
using Solrivex.Common.Services;
using Solrivex.Network.Api;

namespace Solrivex.Common 
{
    public class InternalCrashBuilder : ICrashModelBuilder
    {
        private const int MaxLogSize = 200*1024;

        private readonly ITraceFormatter _formatter;

        private readonly ILocalFileSystem _fileSystem;
        private readonly IUserInfoHolder _userInfo;
        private readonly IApplicationInfo _appInfo;
        private readonly IRequestSaver _requestSaver;


        public InternalCrashBuilder(ITraceFormatter formatter, ILocalFileSystem fileSystem, IUserInfoHolder userInfo, IApplicationInfo appInfo, IRequestSaver requestSaver)
        {
            _formatter = formatter;
            _fileSystem = fileSystem;
            _userInfo = userInfo;
            _appInfo = appInfo;
            _requestSaver = requestSaver;
        }

        public async Task<ICrashModel> Build(Exception e)
        {
            string traces = await _formatter.FormatTrace(e);
            return new InternalCrashModel
            {
                Trace = traces,
                Description = GetLastLog(),
                Attachment = GetAttachment(),
                UserId = _userInfo.User != null ? _userInfo.User.UserId : string.Empty,
                Contact = $"Ver: {_appInfo.AppVersion}",
                CauseException = e,
            };
        }

        byte[] GetLastLog()
        {
            // Asks SolrivexLogManager for one log. An empty result yields an empty array, not
            // null.
            var logs = SolrivexLogManager.GetLastLogs(_fileSystem, 1);
            if (logs.Length == 0)
                return new byte[0];
            // Keeps only the last MaxLogSize bytes. Example: a 307200-byte log skips its first
            // 102400 bytes and keeps the final 204800, while a log smaller than that is kept
            // whole.
            var res = logs[0].Skip(Math.Max(0, logs[0].Length - MaxLogSize)).ToArray();
            return res;
        }

        byte[] GetAttachment()
        {
            return null;
        }

        /// <summary>
        /// A plain property bag filled by Build.
        /// </summary>
        internal class InternalCrashModel : ICrashModel
        {
            public string Trace { get; set; }
            public byte[] Description { get; set; }
            public byte[] Attachment { get; set; }
            public string UserId { get; set; }
            public string Contact { get; set; }
            public Exception CauseException { get; set; }
        }
    }
}
