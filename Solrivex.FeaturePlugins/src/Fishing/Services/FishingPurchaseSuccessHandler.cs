/*
 * Handles finished purchases of fishing hooks by refreshing data and then presenting them as a
 * coin purchase. The payment pipeline calls ShouldHandleTransaction first. For a matching
 * transaction, HandleTransaction refreshes extra items through a child operation of the root
 * context and reloads the fishing service before it touches the transaction. It then swaps the
 * main item and the currency extra item in place, so the purchase-success operation shows coins as
 * the main reward and the hooks as an extra item.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Compensations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;

namespace Solrivex.FeaturePlugins.Fishing.Services
{
    [UsedImplicitly]
    public class FishingPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;
        private readonly IFishingService _fishingService;

        public FishingPurchaseSuccessHandler(IFishingService fishingService,
            IContextHolder contextHolder)
        {
            _fishingService = fishingService;
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // Null-conditional access makes a null purchase or a null transaction simply not
            // match.
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "fishing_hl_hooks";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both refreshes finish in order before the transaction is edited, so the fishing
            // state is reloaded even when no currency item is found.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase)
                .ConfigureAwait(false);
            await _fishingService.Refresh().ConfigureAwait(false);

            var transaction = finishedPurchase.PurchaseTransaction;
            // The first extra item of type coins, else bcv, else usd is used as the currency
            // reward; the variable is named coins whatever its type.
            var coins = transaction.ExtraPurchaseItems?.FirstOrDefault(item =>
                item.Type == EnumEx.GetDescription(CurrencyType.Coins)) ??
                        transaction.ExtraPurchaseItems?.FirstOrDefault(item =>
                            item.Type == EnumEx.GetDescription(CurrencyType.Bcv)) ??
                        transaction.ExtraPurchaseItems?.FirstOrDefault(item =>
                            item.Type == EnumEx.GetDescription(CurrencyType.Usd));
         
            // Inside this branch ExtraPurchaseItems is known to be non-null, since coins could
            // only have been found in it.
            if (coins != null)
            {
                // The hook count moves into an amount parameter that is added to any existing
                // extra params. For example, a PurchaseItemValue of 5 becomes amount = "5".
                var fishingItem = new ExtraPurchaseItemDTO
                {
                    Type = "fishing_hl_hooks",
                    Parameters = transaction.ExtraParams == null
                        ? new System.Collections.Generic.List<MapEntryStringValueDTO>
                            {new MapEntryStringValueDTO {Key = "amount", Value = transaction.PurchaseItemValue.ToString()}}
                        : transaction.ExtraParams.Union(new System.Collections.Generic.List<MapEntryStringValueDTO>
                            {new MapEntryStringValueDTO {Key = "amount", Value = transaction.PurchaseItemValue.ToString()}}).ToList()
                };
                // The transaction is changed in place, and the same object is then passed to the
                // success operation.
                transaction.PurchaseItemType = EnumEx.GetDescription(CurrencyType.Coins);
                transaction.PurchaseItemValue = coins.TryGetExtraParam("coins", 0d);
                transaction.ExtraPurchaseItems.Insert(0, fishingItem);
                transaction.ExtraPurchaseItems.Remove(coins);
                await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
            }
        }
    }
}
