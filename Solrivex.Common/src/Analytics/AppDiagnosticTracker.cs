/*
 * Reports app lifecycle moments (launch, restart, dispose, suspend, resume) and the coordinate
 * system height as client events. Each public method builds one event and hands it to
 * TrackEventSafe, which queues it on the client events tracker and then awaits the tracker's
 * Flush. Any exception from queuing or flushing goes to the silent crash service and does not
 * reach the caller.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.App;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Diagnostics;
using Solrivex.Common.Resources;

namespace Solrivex.Common.Analytics
{
    public class AppDiagnosticTracker
    {
        private readonly IClientEventsTracker _clientEventTracker;
        private readonly ISilentCrashService _silentCrashService;
        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;

        public AppDiagnosticTracker(IClientEventsTracker clientEventTracker, ISilentCrashService silentCrashService, ICoordinateSystemInfoProvider coordinateSystemInfoProvider)
        {
            _clientEventTracker = clientEventTracker;
            _silentCrashService = silentCrashService;
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
        }

        public Task TrackLaunch()
        {
            return TrackEventSafe(new LaunchEvent());
        }

        public Task TrackCoordinateSystemHeight()
        {
            // The height is read when this method is called. An exception from that read happens
            // before TrackEventSafe runs, so it is not caught there.
            return TrackEventSafe(new CoordinateSystemHeightEvent(_coordinateSystemInfoProvider.CoordinateSystemHeight));
        }

        public Task TrackRestart()
        {
            return TrackEventSafe(new RestartEvent());
        }

        public Task TrackDispose()
        {
            return TrackEventSafe(new DisposeGameEvent());
        }

        public Task TrackSuspend()
        {
            return TrackEventSafe(new SuspendEvent());
        }

        public Task TrackResume()
        {
            return TrackEventSafe(new ResumeEvent());
        }

        /// <summary>
        /// Each call flushes after its single event, so back-to-back calls each await their own
        /// flush. The catch also covers the awaited flush, so a failed flush is recorded as a
        /// silent crash and the returned task still completes normally.
        /// </summary>
        private async Task TrackEventSafe(BaseClientEvent clientEvent)
        {
            try
            {
                _clientEventTracker.TrackEvent(clientEvent);
                await _clientEventTracker.Flush().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _silentCrashService.TrackException(e);
            }
        }
    }
}
