/*
 * Handles finished purchases whose item type is "fantastic_race_chips". It first refreshes extra
 * items through the root context, then refreshes the race manager. If a currency extra item
 * exists, it rewrites the transaction into a coin purchase carrying the chips as an extra item,
 * then starts the purchase success popup. Example: type "fantastic_race_chips", value 50, extras
 * [Coins item with coins=1000]. The result has the Coins type, value 1000 and extras [chips item
 * with amount=50], with the Coins item removed.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Common.Operations;
using Solrivex.Common.Flows;
using Solrivex.Shared.Utils;


namespace Solrivex.FeaturePlugins.FantasticRace.Services
{
    public class FantasticRaceSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IFantasticRaceManager _featureManager;
        private readonly IContextHolder _contextHolder;

        public FantasticRaceSuccessHandler(IFantasticRaceManager featureManager,
            IContextHolder contextHolder)
        {
            _featureManager = featureManager;
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // Null-conditional access makes a null purchase or a null transaction return false
            // instead of throwing.
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "fantastic_race_chips";
        }


        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both refreshes are awaited before the transaction is rewritten, and they run in this
            // order.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase)
                .ConfigureAwait(false);

            await _featureManager.Refresh().ConfigureAwait(false);

            var transaction = finishedPurchase.PurchaseTransaction;

            // Coin reward lookup order is Coins, then Bcv, then Usd; the first match wins. A
            // null ExtraPurchaseItems list yields null, and nothing is rewritten.
            var coins = transaction.ExtraPurchaseItems
                            ?.FirstOrDefault(item => item.Type == CurrencyType.Coins.GetDescription())
                        ?? transaction.ExtraPurchaseItems
                            ?.FirstOrDefault(item => item.Type == CurrencyType.Bcv.GetDescription())
                        ?? transaction.ExtraPurchaseItems
                            ?.FirstOrDefault(item => item.Type == CurrencyType.Usd.GetDescription());

            // Without a currency item the handler ends after the refreshes and shows no success
            // popup.
            if (coins is not null)
            {
                // Built before PurchaseItemValue is overwritten, so "amount" keeps the original
                // chip value.
                var snakesItem = new ExtraPurchaseItemDTO
                {
                    Type = "fantastic_race_chips",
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
                // The "coins" parameter is read even when the matched item is Bcv or Usd. If it is
                // missing, the value becomes 0.
                transaction.PurchaseItemValue = coins.TryGetExtraParam("coins", 0d);
                transaction.ExtraPurchaseItems.Insert(0, snakesItem);
                // Inserting at index 0 first does not affect removal, which finds the matched item
                // by equality rather than by position.
                transaction.ExtraPurchaseItems.Remove(coins);

                await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(
                        context,
                        finishedPurchase)
                    .ConfigureAwait(false);
            }
        }
    }
}
