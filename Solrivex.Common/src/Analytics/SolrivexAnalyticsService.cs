/*
 * Sends analytics calls on to several backends that are injected once and shared by every call.
 * Screen views, simple events and timings go to Google Analytics, and any exception they raise is
 * swallowed. Client events go to a lazily created tracker, with an optional immediate flush.
 * AppsFlyer events get the current user id added first. Exceptions are written to the local log,
 * Google Analytics and the silent crash service. Only the screen, simple-event and timing wrappers
 * guard against failures; every other method lets exceptions reach the caller.
 */
using System;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;

namespace Solrivex.Common.Analytics {
    public class SolrivexAnalyticsService : IAnalyticsService {
        private readonly IGoogleAnalytics _googleAnalytics;
        /// <summary>
        /// Lazy, so the client event tracker is created on the first TrackEvent(BaseClientEvent)
        /// call rather than when this service is constructed.
        /// </summary>
        private readonly Lazy<IClientEventsTracker> _clientEventTracker;
        private readonly ISilentCrashService _silentCrashService;
        private readonly IAppsFlyerService _appsFlyerService;
        private readonly IAuthorizationHolder _authHolder;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SolrivexAnalyticsService", null);

        public SolrivexAnalyticsService(IGoogleAnalytics googleAnalytics, Lazy<IClientEventsTracker> clientEventTracker,
            ISilentCrashService silentCrashService, IAppsFlyerService appsFlyerService, IAuthorizationHolder authHolder) {
            _googleAnalytics = googleAnalytics;
            _clientEventTracker = clientEventTracker;
            _silentCrashService = silentCrashService;
            _appsFlyerService = appsFlyerService;
            _authHolder = authHolder;
        }

        public void TrackScreen(string screen) {
            // A failure in either Google Analytics or the logger is discarded, so a tracking
            // problem never interrupts the screen that is being shown.
            try {
                _googleAnalytics.LogUI(screen);
                Log.Trace("Screen: {0}", screen);
            } catch {

            }
        }

        /// <summary>
        /// Chains to the label overload with an empty label, which in turn passes a value of 0 to
        /// the four-argument overload.
        /// </summary>
        public void TrackEvent(string category, string name) {
            TrackEvent(category, name, string.Empty);
        }

        public void TrackEvent(string category, string name, string label) {
            TrackEvent(category, name, label, 0);
        }

        public void TrackEvent(string category, string name, string label, int value) {
            try {
                _googleAnalytics.LogEvent(category, name, label, value);
                Log.Info("Send event: {0}, {1}, {2}, {3}", category, name, label, value);
            } catch {

            }
        }

        public void TrackTiming(TimeSpan time, string category, string variable = "", string label = "") {
            try {
                _googleAnalytics.LogTiming(time, category, variable, label);
            } catch {

            }
        }

        /// <summary>
        /// Unlike the Google Analytics wrappers, this has no try block, so tracker exceptions reach
        /// the caller; with forceFlash true, Flush is called right after the event is handed over.
        /// </summary>
        public void TrackEvent(BaseClientEvent clientEvent, bool forceFlash = false)
        {
            _clientEventTracker.Value.TrackEvent(clientEvent);
            Log.Info("Send event: {0}: {1}", clientEvent.EventType, clientEvent.EventName);
            if (forceFlash) {
                _clientEventTracker.Value.Flush();
            }
        }

        public void TrackEvent(AppsFlyerEvent evnt) {
            // Changes the caller's event object by adding its Values entry before sending, and
            // uses an empty string when UserId is null.
            evnt.Values.Add("userId", _authHolder.UserId ?? string.Empty);
            _appsFlyerService.TrackEvent(evnt);
        }

        public void LogError(string message) {
            _googleAnalytics.LogError(message);
        }

        public void LogException(Exception ex) {
            // The same exception goes to all three sinks in this order, with the local log first.
            Log.Error(ex.Message, ex);
            _googleAnalytics.LogException(ex);
            _silentCrashService.TrackException(ex);
        }
    }
}
