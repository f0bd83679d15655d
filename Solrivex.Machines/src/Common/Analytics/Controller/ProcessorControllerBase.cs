/*
 * Holds the processor that every controller kind shares and passes output requests on to it.
 */
using Solrivex.Machines.Slots.Common.Analytics.Processor;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Common.Analytics.Controller
{
    public class ProcessorControllerBase
    {
        protected IAnalyticsProcessor AnalyticsProcessor { get; set; }

        /// <summary>
        /// When set, SlotAnalytics.Flush passes this to Postprocess instead of the dictionary key.
        /// </summary>
        public string OverridingKey { get; set; }

        public ProcessorControllerBase(IAnalyticsProcessor analyticsProcessor)
        {
            AnalyticsProcessor = analyticsProcessor;
        }

        public void Postprocess(string key, Dictionary<string, string> props)
        {
            AnalyticsProcessor.Postprocess(key, props);
        }
    }
}
