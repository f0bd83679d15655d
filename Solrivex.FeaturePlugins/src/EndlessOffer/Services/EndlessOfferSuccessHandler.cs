/*
 * Marks endless offer currency purchases as its own and, after such a purchase, runs
 * RefreshExtraItemsOperation on the root context.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.FeaturePlugins.EndlessOffer.Services
{
    public class EndlessOfferSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IEndlessOfferManager _featureManager;
        private readonly IContextHolder _contextHolder;

        public EndlessOfferSuccessHandler(IEndlessOfferManager featureManager, IContextHolder contextHolder)
        {
            _featureManager = featureManager;
            _contextHolder = contextHolder;
        }

        /// <summary>
        /// Null-safe at both levels: a missing purchase or transaction yields false. The item type
        /// must match exactly, including case.
        /// </summary>
        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "endless_personal_offer_currency";
        }

        /// <summary>
        /// Starts the child operation on the root context rather than the context passed in, and
        /// completes when that operation completes.
        /// </summary>
        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase)
                .ConfigureAwait(false);
        }
    }
}
