/*
 * Keeps one RequestStatistics record per request URL in a dictionary guarded by a lock on that
 * dictionary. Get returns the stored record or a new unsaved one, and callers change it and then
 * Save it back under its RequestUrl. GetAll and Clear let a flusher copy the set and then empty
 * it.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Analytics.ServerAnalytics
{
    public class RequestStatistics
    {
        public long RequestsCount;
        public long MaxRequestTime;
        public long MinRequestTime;
        public long AvgRequestTime;
        public string RequestUrl;

        public RequestStatistics()
        {
            // long.MaxValue lets the first Math.Min call replace it with a real duration.
            MinRequestTime = long.MaxValue;
        }
    }

    public class ServerAnalyticsStorage : IServerAnalyticsStorage
    {
        private readonly Dictionary<string, RequestStatistics> _statisticses;

        public ServerAnalyticsStorage()
        {
            _statisticses = new Dictionary<string, RequestStatistics>();
        }

        public void Save(RequestStatistics stat)
        {
            lock (_statisticses)
            {
                // Records are keyed by RequestUrl, so saving a second record for the same URL
                // replaces the first.
                _statisticses[stat.RequestUrl] = stat;
            }
        }

        public RequestStatistics Get(string url)
        {
            lock (_statisticses)
            {
                RequestStatistics result;
                if (_statisticses.TryGetValue(url, out result))
                    return result;
            }

            // The new record is not added to the dictionary; it is kept only if the caller passes
            // it to Save.
            return new RequestStatistics() { RequestUrl = url };
        }

        /// <summary>
        /// Returns a copy of the values taken under the lock, safe to enumerate while Save runs.
        /// </summary>
        public IEnumerable<RequestStatistics> GetAll()
        {
            lock (_statisticses)
            {
                return new List<RequestStatistics>(_statisticses.Values);
            }
        }

        public void Clear()
        {
            lock (_statisticses)
            {
                _statisticses.Clear();
            }
        }
    }
}
