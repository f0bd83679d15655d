/*
 * Measures a duration from Begin to End by summing the frame deltas the pulser delivers, and gives
 * the total to the processor when the range ends. Begin subscribes to the frame pulse and End
 * unsubscribes and runs OnEnd. The running flag keeps those two paired, so repeated Begin or End
 * calls do not double-subscribe or double-report. Subclasses can change the per-frame and end
 * steps.
 */
using System;
using Pulse;
using Solrivex.Machines.Slots.Common.Analytics.Processor;
using Solrivex.Common.Analytics;

namespace Solrivex.Machines.Slots.Common.Analytics.Controller
{
    public class TimeRangeProcessorController : ProcessorControllerBase
    {
        private readonly WeakEventHandler<IFramePulse, TimeRangeProcessorController, float> _eventHandler;

        private readonly IFramePulse _pulser;

        private readonly IAnalyticsService _analytics;

        private int _time;

        private bool _isRunning;

        public TimeRangeProcessorController(IAnalyticsProcessor processor, IFramePulse pulser, IAnalyticsService analytics)
            : base(processor)
        {
            _analytics = analytics;
            _pulser = pulser;
            // One handler instance is kept, so the removal in End matches the addition in Begin.
            _eventHandler = WeakEventHandler.Make<IFramePulse, TimeRangeProcessorController, float>(
                pulser,
                this,
                (c, t) => c.Update(t),
                (s, e) => s.FramePulsate -= e);
        }

        protected virtual void Update(float f)
        {
            // Fractions are cut off on each frame, so three deltas of 16.7 add up to 48, not 50.
            _time += (int)f;
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnEnd()
        {
            // A total of zero adds no sample.
            if (_time > 0)
            {
                AnalyticsProcessor.Add(_time);
            }
            else if (_time < 0)
            {
                _analytics.LogException(new Exception($"Negative delta time: {_time}"));
            }
        }

        public void Begin()
        {
            // Calling Begin while already running restarts the total without subscribing a second
            // time.
            _time = 0;
            OnStart();

            if (!_isRunning)
            {
                // Subscribes only when not already running.
                _pulser.FramePulsate += _eventHandler;
            }
            _isRunning = true;
        }

        public void End()
        {
            if (_isRunning)
            {
                _pulser.FramePulsate -= _eventHandler;
                OnEnd();
                _isRunning = false;
            }
        }

        public bool IsRunning
        {
            get { return _isRunning; }
        }
    }

}
