/*
 * A do-nothing ISilentCrashService. Both tracking methods ignore the exception and the logs flag,
 * so nothing is built or sent.
 */
using System;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Common 
{
    public class EmptySlientCrashService : ISilentCrashService
    {
        public void TrackException(Exception e, bool includeLogs = false)
        {
        }

        public void TrackExceptionForce(Exception e, bool includeLogs = false)
        {
        }
    }
}
