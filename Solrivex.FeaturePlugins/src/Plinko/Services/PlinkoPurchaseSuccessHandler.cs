/*
 * Handles successful Plinko ball purchases. It claims transactions whose item type is
 * plinko_balls, then refreshes extra items and Plinko state. Next it rewrites the transaction so a
 * currency reward becomes the main item and the balls move into the extra items. The rewritten
 * purchase is then passed to the purchase-success operation. If no currency extra item is found,
 * nothing happens after the refreshes.
 */
using System.Linq;
using System.Threading.Tasks;

using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Plinko.Services
{
    public class PlinkoPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IPlinkoService _plinkoService;
        private readonly IContextHolder _contextHolder;

        public PlinkoPurchaseSuccessHandler(IPlinkoService plinkoService, IContextHolder contextHolder)
        {
            _plinkoService = plinkoService;
            _contextHolder = contextHolder;
        }

        #region Implementation of IPaymentSuccessHandler

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // Null-safe chain: a null purchase or transaction returns false instead of throwing.
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "plinko_balls";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both refreshes finish before the transaction is rewritten and before the success
            // operation starts.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            await _plinkoService.Refresh().ConfigureAwait(false);

            var transaction = finishedPurchase.PurchaseTransaction;
            // Coins are tried first, then bcv, then usd; the first match becomes the
            // headline reward.
            var coins = transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Coins.GetDescription()) ??
                        transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Bcv.GetDescription()) ??
                        transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Usd.GetDescription());
            // Without a coins, bcv or usd extra item, the success operation is never started for
            // this purchase.
            if (coins != null)
            {
                // The balls become an extra item carrying the transaction's ExtraParams plus a
                // ballsCount entry; for a purchase value of 5 it adds ballsCount "5". Union also
                // drops duplicate entries under the DTO's default equality.
                var plinkoBallsItem = new ExtraPurchaseItemDTO
                                      {
                                          Type = "plinko_balls",
                                          Parameters = transaction.ExtraParams.Union(new[] { new MapEntryStringValueDTO { Key = "ballsCount", Value = transaction.PurchaseItemValue.ToString() } }).ToList(),
                                      };
                // The main type becomes coins even when the match was bcv or usd. The value comes
                // from that item's coins parameter, with 0 as the fallback.
                transaction.PurchaseItemType = CurrencyType.Coins.GetDescription();
                transaction.PurchaseItemValue = coins.TryGetExtraParam("coins", 0d);

                // Inserting at index 0 and then removing the matched item leaves the balls first
                // and the currency out of the extra list, since it is now the main reward.
                transaction.ExtraPurchaseItems.Insert(0, plinkoBallsItem);
                transaction.ExtraPurchaseItems.Remove(coins);
                await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
            }
        }

        #endregion
    }
}
