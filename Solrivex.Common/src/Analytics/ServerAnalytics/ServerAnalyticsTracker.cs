/*
 * Turns accumulated request statistics into diagnostics client events. For each RequestStatistics,
 * TrackStatistics creates an average request-time event, plus maximum and minimum events for URLs
 * requested more than once. All three are BaseRequestTimeEvent subclasses that differ only in
 * event name. Every event carries the URL, the measured value and the request count, and goes to a
 * lazily resolved client events tracker.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Common.Analytics.ServerAnalytics
{
    public class BaseRequestTimeEvent : BaseClientEvent
    {
        private readonly string _url;
        private readonly long _value;
        private readonly long _count;

        public BaseRequestTimeEvent(string url, long value, long count, string eventName)
            : base("diagnostics", eventName)
        {
            _url = url;
            _value = value;
            _count = count;
        }

        /// <summary>
        /// Base fields are filled first. Then the URL goes to EventInitiator, the value to
        /// EventValue and the count to AdditionalParams, all as strings; a value of 110 becomes
        /// "110".
        /// </summary>
        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventInitiator = _url;
            model.EventValue = _value.ToString();
            model.AdditionalParams = _count.ToString();
        }
    }

    public class RequestTimeMaxEvent : BaseRequestTimeEvent
    {
        public RequestTimeMaxEvent(string url, long value, long count) : base(url, value, count, "requestTimeMax")
        {
        }
    }

    public class RequestTimeMinEvent : BaseRequestTimeEvent
    {
        public RequestTimeMinEvent(string url, long value, long count) : base(url, value, count, "requestTimeMin")
        {
        }
    }

    public class RequestTimeAvgEvent : BaseRequestTimeEvent
    {
        public RequestTimeAvgEvent(string url, long value, long count) : base(url, value, count, "requestTimeAvg")
        {
        }
    }

    public class ServerAnalyticsTracker : IServerAnalyticsTracker
    {
        /// <summary>
        /// Lazy defers creating the client events tracker until the first event is sent, so an
        /// empty statistics list never resolves it.
        /// </summary>
        private readonly Lazy<IClientEventsTracker> _clientEventTracker;

        public ServerAnalyticsTracker(Lazy<IClientEventsTracker> clientEventTracker)
        {
            _clientEventTracker = clientEventTracker;
        }

        public void TrackStatistics(IEnumerable<RequestStatistics> statistics)
        {
            foreach (var stat in statistics)
            {
                // With a single request the max, min and average are the same duration, so only
                // the average is sent. Two or more requests add the max and min events.
                if (stat.RequestsCount > 1)
                {
                    Tracker.TrackEvent(new RequestTimeMaxEvent(stat.RequestUrl, stat.MaxRequestTime, stat.RequestsCount));
                    Tracker.TrackEvent(new RequestTimeMinEvent(stat.RequestUrl, stat.MinRequestTime, stat.RequestsCount));
                }
                Tracker.TrackEvent(new RequestTimeAvgEvent(stat.RequestUrl, stat.AvgRequestTime, stat.RequestsCount));
            }
        }

        private IClientEventsTracker Tracker
        {
            get { return _clientEventTracker.Value; }
        }
    }
}
