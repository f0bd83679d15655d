/*
 * Decides what to do on resume from how long the app was suspended. Thresholds come from client
 * properties, with defaults of 15 minutes for a sync update, 12 hours for a full restart and 30
 * seconds for a too-fast resume. After 20 minutes, a sync update is needed (20 ≥ 15), no restart
 * is needed (20 < 720), and the resume is not too fast.
 */
using Solrivex.Common.Services;

namespace Solrivex.Lobby.Services
{
    public class RestoreSpans
    {
        private readonly IClientProperties _clientProperties;
        private const int DefaultSyncUpdateSpanInMinutes = 15;
        private const int DefaultFullRestartSpanInMinutes = 12 * 60;
        private const int DefaultminResumeSpanInSeconds = 30;

        public RestoreSpans(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;
        }

        public bool NeedSimplifiedFlow()
        {
            // When the property is absent, the simplified flow is used.
            return _clientProperties.Get("refreshRates.restore.simplifiedFlow", true);
        }

        public bool NeedSyncUpdate(System.TimeSpan suspendedTime)
        {
            var span = GetSyncUpdateSpan();
            // TotalMinutes is fractional, so 14.9 minutes stays below the 15-minute default.
            // Exactly the span counts as reaching it.
            return suspendedTime.TotalMinutes >= span;
        }

        private int GetSyncUpdateSpan()
        {
            return _clientProperties.Get("refreshRates.restore.syncUpdateSpan", DefaultSyncUpdateSpanInMinutes);
        }

        public bool NeedRestartAfterResume(System.TimeSpan suspendedTime)
        {
            var span = GetFullRestartSpan();
            // A span of zero turns restarts off entirely, while a negative span is below every
            // suspension and so always asks for a restart.
            if (span == 0)
            {
                return false;
            }
            return suspendedTime.TotalMinutes >= span;
        }

        public int GetFullRestartSpan()
        {
            return _clientProperties.Get("refreshRates.restore.fullRestartSpan", DefaultFullRestartSpanInMinutes);
        }

        public bool IsTooFastResume(System.TimeSpan suspendedTime)
        {
            var span = GetMinResumeSpan();
            // The boundary is inclusive here too, so a 30-second suspension counts as too fast
            // under the default.
            return suspendedTime.TotalSeconds <= span;
        }

        private int GetMinResumeSpan()
        {
            return _clientProperties.Get("refreshRates.restore.minResumeSpan", DefaultminResumeSpanInSeconds);
        }
    }
}
