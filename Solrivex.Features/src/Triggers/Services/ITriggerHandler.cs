/*
 * Handles a trigger asynchronously and returns a bool. Its parameters dictionary and execution
 * environment are optional and default to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.Triggers.Services
{
    public interface ITriggerHandler
    {
        Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null);
    }
}
