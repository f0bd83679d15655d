/*
 * A do-nothing ISilentCrashSender. Both methods ignore their arguments and return an already
 * completed task, so awaiting callers continue immediately.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Util;

namespace Solrivex.Common 
{
    public class EmptySilentCrashSender : ISilentCrashSender
    {
        public Task SendCrash(ICrashModel crash, bool includeLogs)
        {
            return Task.FromResult(VoidType.Value);
        }

        public Task SendCrashForce(ICrashModel crash, bool includeLogs)
        {
            return Task.FromResult(VoidType.Value);
        }
    }
}
