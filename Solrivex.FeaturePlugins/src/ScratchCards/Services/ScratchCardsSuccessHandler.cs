/*
 * Handles successful purchases of the "scratch_cards_cocktails" item. It first refreshes extra
 * items and the scratch-card state. It then rewrites the transaction so that the first currency
 * reward among its extra items becomes the main purchase. The original cocktail purchase moves to
 * the front of the extra items, with an amount entry added. Finally it starts the purchase-success
 * operation for the rewritten transaction.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using static Solrivex.Common.Flows.ExecutionHelpers;

namespace Solrivex.FeaturePlugins.ScratchCards.Services
{
    public class ScratchCardsSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IScratchCardsManager _featureManager;
        private readonly IContextHolder _contextHolder;

        public ScratchCardsSuccessHandler(IScratchCardsManager featureManager, IContextHolder contextHolder)
        {
            this._featureManager = featureManager;
            this._contextHolder = contextHolder;
        }

        /// <summary>
        /// A null purchase or a null transaction yields false through the null-conditional chain.
        /// </summary>
        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
            => finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "scratch_cards_cocktails";

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both refreshes are awaited before the transaction is rewritten.
            await this._contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase)
                .ConfigureAwait(false);
            await this._featureManager.Refresh().ConfigureAwait(false);
            var transaction = finishedPurchase.PurchaseTransaction;
            // Picks the first reward item in priority order: coins, then bcv, then usd. If none is
            // found, no success operation is started.
            var coins = transaction.ExtraPurchaseItems?.FirstOrDefault(item =>
                            item.Type == CurrencyType.Coins.GetDescription()) ??
                        transaction.ExtraPurchaseItems?.FirstOrDefault(item =>
                            item.Type == CurrencyType.Bcv.GetDescription()) ??
                        transaction.ExtraPurchaseItems?.FirstOrDefault(item =>
                            item.Type == CurrencyType.Usd.GetDescription());
            if (coins != null)
            {
                // Keeps the original purchase as an extra item: its extra params plus an "amount"
                // entry holding the old item value. For example, a value of 3 becomes amount "3".
                var item = new ExtraPurchaseItemDTO
                {
                    Type = "scratch_cards_cocktails",
                    Parameters = transaction.ExtraParams.Union(new[]
                    {
                        new MapEntryStringValueDTO
                        {
                            Key = "amount",
                            Value = transaction.PurchaseItemValue.ToString()
                        }
                    }).ToList()
                };
                transaction.PurchaseItemType = CurrencyType.Coins.GetDescription();
                // The main value becomes the reward's "coins" param, or 0 when that param is
                // missing. This applies even when the matched item is bcv or usd.
                transaction.PurchaseItemValue = coins.TryGetExtraParam<double>("coins", 0d);
                // The cocktail item goes to index 0 and the matched reward leaves the list. For
                // example, [bcv, x] ends as [cocktail, x]. The list cannot be null here because
                // the reward was found in it.
                transaction.ExtraPurchaseItems.Insert(0, item);
                transaction.ExtraPurchaseItems.Remove(coins);
                await this._contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context,
                    finishedPurchase).ConfigureAwait(false);

            }
        }
    }
}
