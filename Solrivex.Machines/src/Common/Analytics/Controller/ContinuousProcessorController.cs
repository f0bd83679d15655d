/*
 * Each frame delta goes to the processor as its own sample, and the base class still sums the
 * range time.
 */
using Solrivex.Common.Analytics;
using Solrivex.Machines.Slots.Common.Analytics.Processor;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Analytics.Controller
{
    internal class ContinuousProcessorController : TimeRangeProcessorController
    {
        public ContinuousProcessorController(IAnalyticsProcessor processor, IFramePulse pulser, IAnalyticsService analytics)
            : base(processor, pulser, analytics)
        {
        }

        protected override void Update(float f)
        {
            AnalyticsProcessor.Add((int)f);
            base.Update(f);
        }

        /// <summary>
        /// Left empty so the summed range time is not added as one more sample at End.
        /// </summary>
        protected override void OnEnd()
        {
        }
    }
}
