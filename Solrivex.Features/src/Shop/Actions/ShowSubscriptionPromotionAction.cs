/*
 * Flow action "subscription_promotion" starts the new-slot subscription promotion operation while
 * PremiumSlot is the subscription initiator. The scope resets the initiator after the operation
 * finishes, unless another initiator was already set.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Shop.ClientEvents;
using Solrivex.Features.Shop.UI;

namespace Solrivex.Features.Shop.Actions
{
    [FlowAction("subscription_promotion")]
    public class ShowSubscriptionPromotionAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            using (SubscriptionClientEvents.WithInitiator(SubscriptionInitiator.PremiumSlot))
            {
                await environment.Context.StartOperation<NewSlotSubscriptionPromotionOperation>().ConfigureAwait(false);
            }
        }
    }
}
