/*
 * Flow action that asks the offers manager to count one login trigger, and returns a task that has
 * already completed.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.Features.PersonalOffers.Actions
{
    [FlowAction("IncrementLoginTrigger")]
    public class IncrementLoginTriggerAction : IFlowAction
    {
        private readonly IPersonalOffersManager _personalOffersManager;

        public IncrementLoginTriggerAction(IPersonalOffersManager personalOffersManager)
        {
            _personalOffersManager = personalOffersManager;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            // The counting itself happens in the manager; this action only passes it the login
            // trigger type.
            _personalOffersManager.IncrementTrigger(TriggerType.OnLogin);
            return Task.FromResult(VoidType.Value);
        }
    }
}
