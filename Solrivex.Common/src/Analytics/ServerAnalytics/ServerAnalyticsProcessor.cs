/*
 * Collects per-endpoint request timing statistics and periodically hands them to the server
 * analytics tracker. ProcessRequest folds each request's duration into the stored
 * RequestStatistics for its full URL. A timer built from FlushPeriod calls OnFlush, which drains
 * the storage through Flush. Client property updates switch collection on or off and reset the
 * flush period. Dispose unhooks the properties event and disposes the timer, after which timer
 * callbacks skip flushing.
 */
using System;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Network.Api;

namespace Solrivex.Common.Analytics.ServerAnalytics
{
    public class ServerAnalyticsProcessor : IServerAnalyticsProcessor
    {
        private const int DefaultTimeRate = 60;
        private readonly IServerAnalyticsStorage _analyticsStorage;
        private readonly IServerAnalyticsTracker _tracker;
        private readonly IClientProperties _clientProperties;

        private EventsFlushTimer _timer;
        private TimeSpan _flushPeriod;
        private bool _isEnabled = true;

        public ServerAnalyticsProcessor(IServerAnalyticsStorage analyticsStorage, IServerAnalyticsTracker tracker, IClientProperties clientProperties)
        {
            _analyticsStorage = analyticsStorage;
            _tracker = tracker;
            _clientProperties = clientProperties;

            // _flushPeriod starts at TimeSpan.Zero, so setting 60 seconds here passes the equality
            // check and creates the first timer.
            FlushPeriod = TimeSpan.FromSeconds(DefaultTimeRate);
            _clientProperties.PropertiesUpdated += OnPropertiesUpdated;
        }

        public void ProcessRequest(ServiceAddress address, TimeSpan time)
        {
            if (!_isEnabled || address.BaseUri == null)
                return;
            // Trailing slashes on the base are dropped before one slash is added, so "api/" with
            // "users" and "api" with "users" both key to "api/users".
            var path = address.BaseUri.TrimEnd('/') + "/" + address.RestPath;
            var statistics = _analyticsStorage.Get(path);
            // A new RequestStatistics starts with MinRequestTime at long.MaxValue, so the first
            // request sets both the max and the min to its own duration.
            statistics.MaxRequestTime = Math.Max(statistics.MaxRequestTime, (long)time.TotalMilliseconds);
            statistics.MinRequestTime = Math.Min(statistics.MinRequestTime, (long)time.TotalMilliseconds);
            // This is a running mean in whole milliseconds. With 2 requests averaging 100 and a
            // new one of 131, (200 + 131) / 3 gives 110, because long division truncates. It has
            // to run before the count is incremented.
            statistics.AvgRequestTime = (statistics.AvgRequestTime * statistics.RequestsCount + (long)time.TotalMilliseconds) / (statistics.RequestsCount + 1);
            statistics.RequestsCount++;

            _analyticsStorage.Save(statistics);
        }

        private void OnPropertiesUpdated()
        {
            // Collection stays on from construction until the first properties update. After that
            // it is on only if requestStatistics.enabled is present and true.
            _isEnabled = Get("requestStatistics.enabled", false);
            // A timeRate of zero or less leaves no timer, so only explicit Flush calls send
            // statistics.
            FlushPeriod = TimeSpan.FromSeconds(Get("requestStatistics.timeRate", DefaultTimeRate));
        }

        private T Get<T>(string key, T defaultValue)
        {
            // An absent key yields defaultValue without calling the properties' Get.
            if (_clientProperties.KeyExists(key))
                return _clientProperties.Get<T>(key);
            return defaultValue;
        }

        private TimeSpan FlushPeriod
        {
            get { return _flushPeriod; }
            set
            {
                // Setting the same period again keeps the running timer instead of restarting its
                // schedule.
                if (_flushPeriod == value)
                    return;
                _flushPeriod = value;

                // The old timer is disposed before any replacement is made, so at most one timer
                // from this property is live at a time.
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
                if (_flushPeriod > TimeSpan.Zero)
                {
                    _timer = new EventsFlushTimer(OnFlush, null, _flushPeriod, _flushPeriod);
                }
            }
        }

        private void OnFlush(object obj)
        {
            // A tick that arrives after Dispose, or while collection is off, sends nothing and
            // leaves the stored statistics in place.
            if (!IsDisposed && _isEnabled)
                Flush();
        }

        public void Flush()
        {
            // GetAll returns a copy taken under the storage's lock, so Clear does not empty it.
            var accumulated = _analyticsStorage.GetAll();
            _analyticsStorage.Clear();
            // The tracker receives the copy even when it is empty.
            _tracker.TrackStatistics(accumulated);
        }

        public void Dispose()
        {
            if (!IsDisposed)
            {
                // The flag is set first, so a repeated Dispose does nothing.
                IsDisposed = true;

                _clientProperties.PropertiesUpdated -= OnPropertiesUpdated;

                if (_timer != null)
                {
                    _timer.Dispose();
                }
            }
        }

        public bool IsDisposed { get; set; }
    }
}
