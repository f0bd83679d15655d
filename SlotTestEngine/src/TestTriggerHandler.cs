/*
 * Trigger handler for tests that reports every trigger as handled by returning a completed true
 * result, ignoring the trigger, its parameters and the environment.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Triggers.Services;
using Solrivex.Common.Flows;

namespace SlotTestEngine
{
    public class TestTriggerHandler : ITriggerHandler
    {
        public Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            return Task.FromResult<bool>(true);
        }
    }
}
