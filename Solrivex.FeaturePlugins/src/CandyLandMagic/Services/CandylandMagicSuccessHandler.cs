/*
 * Completes payments for the candy_land_magic_chips item. A purchase is picked up when its
 * transaction item type equals that string. Handling first refreshes the extra items and the
 * feature manager. It then rewrites the receipt so the main item becomes Coins, and the chips move
 * into an extra item carrying the transaction's extra params plus an amount entry. Only after that
 * rewrite is the purchase-successful operation tried in the given context. SnowflakesReceivedArgs
 * is a plain holder of an amount and a piggy-collected flag.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CandylandMagic.Services
{
    public class CandylandMagicSuccessHandler : IPaymentSuccessHandler
    {
        private readonly ICandylandMagicManager _featureManager;
        private readonly IContextHolder _contextHolder;

        public CandylandMagicSuccessHandler(ICandylandMagicManager featureManager, IContextHolder contextHolder)
        {
            _featureManager = featureManager;
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // A null purchase or null transaction gives false, so only a present transaction with
            // exactly this type matches.
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "candy_land_magic_chips";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both refreshes finish before the receipt is read or changed.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            await _featureManager.Refresh().ConfigureAwait(false);

            var transaction = finishedPurchase.PurchaseTransaction;
            
            // The first match wins: Coins, then Bcv, then Usd. If none is found, the
            // receipt stays as it was and no success operation is started here.
            var coins = transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Coins.GetDescription()) ??
                        transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Bcv.GetDescription()) ??
                        transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Usd.GetDescription());

            if (coins != null)
            {
                var snakesItem = new ExtraPurchaseItemDTO
                {
                    Type = "candy_land_magic_chips",
                    Parameters = transaction.ExtraParams.Union(
                        new[]
                        {
                            new MapEntryStringValueDTO
                            {
                                // The chip amount is the old PurchaseItemValue, captured here
                                // before it is overwritten below; for example, a value of 5
                                // becomes the string "5".
                                Key = "amount",
                                Value = transaction.PurchaseItemValue.ToString()
                            }
                        }).ToList()
                };

                transaction.PurchaseItemType = CurrencyType.Coins.GetDescription();
                // The main value is read from the matched item's coins parameter, with 0 passed as
                // the fallback. For example, a Bcv item whose coins parameter is 1000 turns the
                // main item into 1000 Coins.
                transaction.PurchaseItemValue = coins.TryGetExtraParam("coins", 0d);
                // A non-null match means ExtraPurchaseItems was non-null, so these calls need no
                // null check. The chips item goes to index 0 first, and then the matched currency
                // item is removed.
                transaction.ExtraPurchaseItems.Insert(0, snakesItem);
                transaction.ExtraPurchaseItems.Remove(coins);

                await _contextHolder.RootContext.TryStartInContext<Solrivex.Features.PaymentSituations.UI.PurchaseSuccessfulOperation>(context, finishedPurchase)
                    .ConfigureAwait(false);
            }
        }
    }
    public class SnowflakesReceivedArgs
    {
        public int Amount { get; set; }
        public bool PiggyCollected { get; set; }
    }
}
