/*
 * Saves RequestStatistics, looks one up by URL string, lists all of them, or clears them together.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Analytics.ServerAnalytics
{
    public interface IServerAnalyticsStorage
    {
        void Save(RequestStatistics stat);
        RequestStatistics Get(string url);
        IEnumerable<RequestStatistics> GetAll();
        void Clear();
    }
}
