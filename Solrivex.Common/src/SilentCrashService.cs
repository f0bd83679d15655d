/*
 * Reports an exception in the background: it builds a crash model with the injected builder, then
 * hands it to the sender, with the Force variant calling SendCrashForce. Both methods are async
 * void, so callers cannot await them and the work continues after they return. Any failure in
 * building or sending is caught and discarded, so tracking never surfaces an error to the caller.
 */
using System;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;

namespace Solrivex.Common 
{
    public class SilentCrashService : ISilentCrashService
    {
        readonly ISilentCrashSender _crashSender;
        readonly ICrashModelBuilder _crashBuilder;

        public SilentCrashService(ISilentCrashSender crashSender, ICrashModelBuilder crashBuilder)
        {
            _crashSender = crashSender;
            _crashBuilder = crashBuilder;
        }

        public async void TrackException(Exception e, bool includeLogs = false)
        {
            try
            {
                var crash = await _crashBuilder.Build(e);
                await _crashSender.SendCrash(crash, includeLogs);
            }
            catch
            {
            }
        }

        public async void TrackExceptionForce(Exception e, bool includeLogs = false)
        {
            try
            {
                var crash = await _crashBuilder.Build(e);
                await _crashSender.SendCrashForce(crash, includeLogs);
            }
            catch
            {
            }
        }
    }
}
