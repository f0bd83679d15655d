/*
 * Accepts a batch of RequestStatistics to report in one call.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Analytics.ServerAnalytics
{
    public interface IServerAnalyticsTracker
    {
        void TrackStatistics( IEnumerable<RequestStatistics> statistics);
    }
}
