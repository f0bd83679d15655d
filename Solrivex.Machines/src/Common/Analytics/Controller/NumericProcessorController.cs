/*
 * Pushes integer values straight into its processor, with no frame pulse or timing involved.
 */
using Solrivex.Machines.Slots.Common.Analytics.Processor;

namespace Solrivex.Machines.Slots.Common.Analytics.Controller
{
    public class NumericProcessorController : ProcessorControllerBase
    {
        public NumericProcessorController(IAnalyticsProcessor analyticsProcessor)
            : base(analyticsProcessor)
        {
        }

        public void Add(int value)
        {
            AnalyticsProcessor.Add(value);
        }
    }
}
