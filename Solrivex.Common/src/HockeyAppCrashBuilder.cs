/*
 * Assembles a crash report for an exception. The report holds the formatted stack trace, the tail
 * of the newest log as its description, the current user's id or an empty string, and the app
 * version as its contact text. Attachment is always null.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Dev;
using Solrivex.Common.Services;
using Solrivex.Network;
using Solrivex.Network.Api;

namespace Solrivex.Common {
    public class HockeyAppCrashBuilder : ICrashModelBuilder {
        /// <summary>
        /// 204800 = 200 × 1024, so the log tail is capped at 200 KiB.
        /// </summary>
        private const int MaxLogSize = 204800;
        private readonly ITraceFormatter _formatter;
        private readonly ILocalFileSystem _fileSystem;
        private readonly IUserInfoHolder _userInfo;
        private readonly IApplicationInfo _appInfo;
        private readonly IRequestSaver _requestSaver;

        public HockeyAppCrashBuilder(ITraceFormatter formatter, ILocalFileSystem fileSystem,
            IUserInfoHolder userInfo, IApplicationInfo appInfo, IRequestSaver requestSaver) {
            _formatter = formatter;
            _fileSystem = fileSystem;
            _userInfo = userInfo;
            _appInfo = appInfo;
            _requestSaver = requestSaver;
        }

        public async Task<ICrashModel> Build(System.Exception e) {
            var trace = await _formatter.FormatTrace(e);
            var result = new HockeyAppCrash();
            result.Trace = trace;
            result.Description = GetLastLog();
            result.Attachment = GetAttachment();
            // An empty string rather than null when there is no user, so HockeyAppCrashSender
            // still adds the userID field.
            result.UserId = _userInfo.User != null ? _userInfo.User.UserId : string.Empty;
            result.Contact = string.Format("Ver: {0}", _appInfo.AppVersion);
            result.CauseException = e;

            return result;
        }

        byte[] GetLastLog() {
            var chunks = SolrivexLogManager.GetLastLogs(_fileSystem, 1);
            // Keeps only the last MaxLogSize bytes. A 300000-byte log skips its first 95200 bytes,
            // while a shorter log gives Max(0, negative) = 0 and is kept whole. When there are no
            // log files, the description is null.
            var result = chunks.Length == 0
                ? null 
                : chunks[0].Skip(System.Math.Max(0, chunks[0].Length - MaxLogSize))
                        .ToArray();
            
            return result;
        }

        byte[] GetAttachment() { return null; }

        /// <summary>
        /// Plain property bag that carries the assembled report to ICrashModel consumers such as
        /// HockeyAppCrashSender.
        /// </summary>
        internal class HockeyAppCrash : ICrashModel {
            public string Trace { get;set;}
            public byte[] Description { get;set;}
            public byte[] Attachment { get;set;}
            public string UserId { get;set;}
            public string Contact { get;set;}
            public System.Exception CauseException { get;set;}
        }
    }
}
