/*
 * No-op crash reporter whose tracking methods accept an exception and discard it, so nothing is
 * recorded.
 */
using System;
using Solrivex.Common;

namespace SlotTestEngine
{
    public class TestSilentCrashService : ISilentCrashService
    {
        public void TrackException(Exception e, bool includeLogs = false)
        {
        }

        public void TrackExceptionForce(Exception e, bool includeLogs = false)
        {
        }
    }
}
