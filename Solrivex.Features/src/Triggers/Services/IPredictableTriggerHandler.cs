/*
 * Adds a check of whether a trigger will fire. It takes the same arguments as HandleTrigger, and
 * the parameters and environment are both optional.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.Triggers.Services
{
	public interface IPredictableTriggerHandler : ITriggerHandler
	{
		Task<bool> WillBeTriggered(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null);
	}
}
