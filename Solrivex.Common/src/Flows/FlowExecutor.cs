/*
 * FlowContext pairs a flow with a fresh, empty data dictionary per context.
 * FilteredFlowInterceptor lets subclasses handle only the flows their filter accepts: ProcessFlow
 * calls DoProcess only when ShouldProcessFlow returns true.
 */
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.Common.Flows
{
    public class FlowContext
    {
        public FlowContext(FlowDescription flow)
        {
            Flow = flow;
            Data = new Dictionary<string, object>();
        }

        public Dictionary<string, object> Data { get; private set; }
        public FlowDescription Flow { get; }
    }

    public abstract class FilteredFlowInterceptor : IFlowInterceptor
    {
        public void ProcessFlow(FlowDescription description)
        {
            if (ShouldProcessFlow(description))
            {
                DoProcess(description);
            }
        }

        protected abstract bool ShouldProcessFlow(FlowDescription description);
        protected abstract void DoProcess(FlowDescription description);
    }
}
