/*
 * Handles finished purchases made from the VIP tier unlock by opening the VIP congratulations
 * operation in the purchase's operation context.
 */
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Payment.Dto;


namespace Solrivex.Features.Vip.Services
{
    public class VipPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;

        public VipPurchaseSuccessHandler(IContextHolder contextHolder)
        {
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // Only purchases whose transaction source is vip_unlock_tier and that carry no
            // alternative option are claimed; for anything else this returns false.
            return finishedPurchase.PurchaseTransaction.Source == "vip_unlock_tier"
                   && finishedPurchase.AlternativeOption == null;
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // The start goes through the root context, with the given context as the target. The
            // true argument differs from VipAction's congrat step, which passes false.
            await _contextHolder.RootContext.TryStartInContext<VipCongratsOperation>(context, true).ConfigureAwait(false);
        }
    }
}
