/*
 * Checks that the purchase is a cash_in_vegas chips purchase and refreshes the extra items and the
 * feature state. It then edits the transaction in place before handing the finished purchase on to
 * PurchaseSuccessfulOperation in the caller's context. Refreshing comes before the edit and the
 * hand-off, and when no chips, coins or bcv item is found, nothing is edited and no success
 * operation starts.
 */
using System;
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

namespace Solrivex.FeaturePlugins.CashInVegas.Services
{
    /// <summary>
    /// Rewrites a finished "cash_in_vegas_chips" purchase so the shared purchase-success flow sees
    /// an ordinary chips, coins or bcv reward, with the event chips carried as an extra item.
    /// </summary>
    public class CashInVegasPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly ICashInVegasManager _cashInVegasManager;
        private readonly IContextHolder _contextHolder;

        public CashInVegasPurchaseSuccessHandler(ICashInVegasManager cashInVegasManager, IContextHolder contextHolder)
        {
            _cashInVegasManager = cashInVegasManager;
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // A null purchase or a null transaction makes the chained access yield null, so such
            // purchases are not handled.
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "cash_in_vegas_chips";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both refreshes are awaited before the transaction is read or changed, so the feature
            // state is up to date before the success flow runs.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);

            await _cashInVegasManager.Refresh().ConfigureAwait(false);

            var transaction = finishedPurchase.PurchaseTransaction;
            // Chips win over coins, and coins over bcv; only the first match of the first type
            // found is replaced.
            var coins = transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.CashInVegasChips.GetDescription()) ??
                        transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Coins.GetDescription()) ??
                        transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Bcv.GetDescription());

            // A non-null match also means ExtraPurchaseItems is not null, so the Insert and Remove
            // below can use it.
            if (coins != null)
            {
                var cashInVegasItem = new ExtraPurchaseItemDTO
                {
                    Type = "cash_in_vegas_chips",
                    Parameters = transaction.ExtraParams == null
                        ? new System.Collections.Generic.List<MapEntryStringValueDTO>
                        { new MapEntryStringValueDTO { Key = "amount", Value = transaction.PurchaseItemValue.ToString() } }
                        : transaction.ExtraParams.Union(new System.Collections.Generic.List<MapEntryStringValueDTO>
                        { new MapEntryStringValueDTO { Key = "amount", Value = transaction.PurchaseItemValue.ToString() } }).ToList()
                };

                // The type is always set to chips, even when the matched item was coins or bcv.
                transaction.PurchaseItemType = CurrencyType.CashInVegasChips.GetDescription();
                // Reads the matched item's "coins" parameter and uses 0 if it is absent. For
                // example, a purchase of value 50 whose matched item has coins 10000 ends with
                // value 10000, and a new chips extra item with amount "50" at index 0.
                transaction.PurchaseItemValue = coins.TryGetExtraParam("coins", 0d);
                // The new item goes to the front, and the matched item is then taken out, so the
                // list keeps the same length.
                transaction.ExtraPurchaseItems.Insert(0, cashInVegasItem);
                transaction.ExtraPurchaseItems.Remove(coins);

                // The success operation starts only when the transaction was rewritten.
                await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
            }
        }
    }
}
