/*
 * Collects slot metrics by key and sends them as analytics events. Counters and time ranges live
 * in two dictionaries. Track and Begin create a summing entry the first time a key is used, while
 * RegisterEntry sets the controller kind and processor in advance. Flush ends any running range,
 * has each controller write into one property map, and sends every property as its own event,
 * tagged with the game id and an id fixed for this instance.
 */
using System;
using MetroLog;
using Pulse;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Machines;
using Solrivex.Machines.Slots.Common.Analytics.Controller;
using Solrivex.Machines.Slots.Common.Analytics.Processor;
using reelengine.pcl;
using ReelEngine.Utils;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Common.Analytics
{
    public class SlotAnalytics : System.IDisposable
    {
        private IAnalyticsService _analytics;

        private ServiceContainer _container;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SlotAnalytics");

        private IFramePulse _pulser;

        /// <summary>
        /// Created once per instance, so events from every Flush of this object share this id.
        /// </summary>
        private Guid _uniqueIdentifier = Guid.NewGuid();

        readonly Dictionary<string, NumericProcessorController> _valueEntries = new Dictionary<string, NumericProcessorController>();

        readonly Dictionary<string, TimeRangeProcessorController> _timeRangeEntries = new Dictionary<string, TimeRangeProcessorController>();

        public SlotAnalytics(ServiceContainer container)
        {
            _container = container;
            // The game object is the frame pulser that drives every time range.
            _pulser = container.GetService<ISlotGame>().Game;
            _analytics = container.GetService<IAnalyticsService>();
        }

        public void RegisterEntry<T>(string key, IAnalyticsProcessor analyticsProcessor)
        {
            NumericProcessorController numericProcessor = null;
            TimeRangeProcessorController timeRangeProcessor = null;
            // T only selects the controller kind; any other type creates nothing, and the call has
            // no effect.
            if (typeof(T) == typeof(NumericProcessorController))
            {
                numericProcessor = new NumericProcessorController(analyticsProcessor);
            }
            else if (typeof(T) == typeof(TimeRangeProcessorController))
            {
                timeRangeProcessor = new TimeRangeProcessorController(analyticsProcessor, _pulser, _analytics);
            }
            else if (typeof(T) == typeof(ContinuousProcessorController))
            {
                timeRangeProcessor = new ContinuousProcessorController(analyticsProcessor, _pulser, _analytics);
            }

            if (numericProcessor != null)
            {
                // Registering a key again replaces its controller and discards what the old one
                // gathered.
                if (_valueEntries.ContainsKey(key))
                {
                    _valueEntries[key] = numericProcessor;
                }
                else
                {
                    _valueEntries.Add(key, numericProcessor);
                }
            }
            else if (timeRangeProcessor != null)
            {
                if (_timeRangeEntries.ContainsKey(key))
                {
                    _timeRangeEntries[key] = timeRangeProcessor;
                }
                else
                {
                    _timeRangeEntries.Add(key, timeRangeProcessor);
                }
            }
        }

        public void Track(string key, int value = 1)
        {
            // An unregistered key gets a summing counter, so calling Track("Spins") twice reports
            // 2.
            if (!_valueEntries.ContainsKey(key))
            {
                _valueEntries.Add(key, new NumericProcessorController(new SumProcessor()));
            }

            _valueEntries[key].Add(value);
        }

        public void Begin(string key)
        {
            // Default ranges also sum, so a key begun and ended twice reports the time of both
            // runs.
            if (_timeRangeEntries.ContainsKey(key))
            {
                _timeRangeEntries[key].Begin();
            }
            else
            {
                var timeRangeProcessor = new TimeRangeProcessorController(new SumProcessor(), _pulser, _analytics);
                timeRangeProcessor.Begin();
                _timeRangeEntries.Add(key, timeRangeProcessor);
            }
        }

        public void End(string key)
        {
            if (_timeRangeEntries.ContainsKey(key))
            {
                _timeRangeEntries[key].End();
            }
        }

		public void TrackImmediate(string eventName, string eventValue, string additionalParams = null)
		{
            // Sends one event at once, without going through the dictionaries or Flush.
            var game_id = _container.GetService<SlotSession>().GameId;
            _analytics.TrackEvent(new MachineSessionEvent(additionalParams, game_id, eventName, eventValue));
		}
        
        public void OverrideKey(string key, string outputKey)
        {
            // Both dictionaries are checked, so a key used as a counter and as a range is renamed
            // in both.
            if (_valueEntries.ContainsKey(key))
            {
                _valueEntries[key].OverridingKey = outputKey;
            }

            if (_timeRangeEntries.ContainsKey(key))
            {
                _timeRangeEntries[key].OverridingKey = outputKey;
            }
        }

        public void Flush()
        {
            var props = new Dictionary<string, string>();

            // Ranges are ended first so their time reaches the processor before output; End
            // changes controller state, not the dictionary being enumerated.
            foreach (var timeRange in _timeRangeEntries)
            {
                if (timeRange.Value.IsRunning)
                {
                    End(timeRange.Key);
                }
            }

            // Output keys must differ across all entries, because each processor writes with
            // Dictionary.Add.
            _timeRangeEntries.ForEach(pair => pair.Value.Postprocess(pair.Value.OverridingKey ?? pair.Key, props));
            _valueEntries.ForEach(pair => pair.Value.Postprocess(pair.Value.OverridingKey ?? pair.Key, props));

            var guid = _uniqueIdentifier.ToString();
            var game_id = _container.GetService<SlotSession>().GameId;
            const string optionalKey = "SpinCount";
            // Present only if some entry wrote exactly "SpinCount"; otherwise "-1" is used.
            var optionalValue = props.ContainsKey(optionalKey) ? props[optionalKey] : "-1";
            // Example: {"spinCount":12, "id":"<guid>"}.
            var opt_params = $"{{\"spinCount\":{optionalValue}, \"id\":\"{guid}\"}}";
            // Each property becomes its own event carrying the same JSON. Entries keep their data,
            // so a later Flush sends the totals again.
            foreach (var pair in props)
            {
                _analytics.TrackEvent(new MachineSessionEvent(opt_params, game_id, pair.Key, pair.Value.ToString()));
            }
        }
        
        public void Dispose()
        {
            // Disposing flushes, so gathered metrics are sent when the owner is disposed.
            Flush();
        }
    }
}
