/*
 * Implements ITriggerHandler by declining every trigger: both HandleTrigger overloads complete
 * with false and ignore their arguments.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;

namespace SlotTestEngine
{
    public class TestRateUsTriggerHandler
        : ITriggerHandler
    {
        public async Task<bool> HandleTrigger(TriggerType trigger)
        {
            return false;
        }

        /// <summary>
        /// triggerParams and environment default to null, so callers may pass only the trigger and
        /// still get false.
        /// </summary>
        public async Task<bool> HandleTrigger(Trigger trigger, System.Collections.Generic.IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            return false;
        }
    }
}
