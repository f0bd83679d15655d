/*
 * Handles finished purchases of the golden pass or rubies. It refreshes extra items and then the
 * feature state. If the transaction carries a coins, BCV or USD extra item, it rewrites the
 * transaction to read as a coin purchase, moves the purchased rubies into a new leading extra
 * item, and starts the purchase-successful operation with the altered purchase.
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
using Solrivex.FeaturePlugins.RubyRush.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.RubyRush.Services
{
    public class RubyRushSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IRubyRushManager _featureManager;
        private readonly IContextHolder _contextHolder;

        public RubyRushSuccessHandler(IRubyRushManager featureManager, IContextHolder contextHolder)
        {
            _featureManager = featureManager;
            _contextHolder = contextHolder;
        }

        /// <summary>
        /// The null-conditional chain makes a null purchase or transaction return false instead of
        /// throwing.
        /// </summary>
        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "ruby_rush_golden_pass" ||
                   finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "ruby_rush_rubies";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both refreshes are awaited in order and finish before the transaction is modified.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            await _featureManager.Refresh().ConfigureAwait(false);

            PurchaseTransactionDTO transaction = finishedPurchase.PurchaseTransaction;

            // The types are tried in priority order: coins, then BCV, then USD. The first type
            // present wins, and a null extra-items list yields null, which skips the rest.
            ExtraPurchaseItemDTO coins = transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == EnumEx.GetDescription(CurrencyType.Coins)) ??
                                         transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == EnumEx.GetDescription(CurrencyType.Bcv)) ??
                                         transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == EnumEx.GetDescription(CurrencyType.Usd));

            if (coins != null)
            {
                // The rubies item copies the transaction's extra params and adds an "amount" entry
                // holding the original PurchaseItemValue. For example, a value of 50 becomes "50".
                // It must be built before that value is overwritten below.
                ExtraPurchaseItemDTO snakesItem = new ExtraPurchaseItemDTO
                {
                    Type = "ruby_rush_rubies",
                    Parameters = transaction.ExtraParams.Union(new[] {new MapEntryStringValueDTO{Key = "amount", Value = transaction.PurchaseItemValue.ToString()}}).ToList()
                };

                transaction.PurchaseItemType = EnumEx.GetDescription(CurrencyType.Coins);
                // The new value is read from the chosen item's "coins" parameter, defaulting to 0.
                transaction.PurchaseItemValue = coins.TryGetExtraParam("coins", 0D);
                // The rubies item goes first, and the chosen currency item is removed so it is not
                // listed twice.
                transaction.ExtraPurchaseItems.Insert(0, snakesItem);
                transaction.ExtraPurchaseItems.Remove(coins);

                // The purchase-successful operation starts only when a currency item was found.
                await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
            }
        }
    }
}
