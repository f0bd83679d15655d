/*
 * Turns a finished snowflake purchase into a coin purchase for display. ShouldHandleTransaction
 * picks transactions whose item type is the feature's purchase type. HandleTransaction first
 * refreshes extra items and the feature state, then sets the transaction's item type and value to
 * coins, puts the snowflakes into a new extra item at the front, drops the coin item and starts
 * the success popup in the given context.
 */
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

namespace Solrivex.FeaturePlugins.XmasMagic.Services
{
    /// <summary>
    /// Handles finished purchases of snowflakes: the transaction is rewritten so the success popup
    /// shows the coin reward, with the snowflakes as the first extra item.
    /// </summary>
    public class XmasMagicSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IXmasMagicManager _featureManager;
        private readonly IContextHolder _contextHolder;

        public XmasMagicSuccessHandler(IXmasMagicManager featureManager, IContextHolder contextHolder)
        {
            _featureManager = featureManager;
            _contextHolder = contextHolder;
        }

        /// <summary>
        /// A null purchase or transaction yields false instead of throwing.
        /// </summary>
        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
            => finishedPurchase?.PurchaseTransaction?.PurchaseItemType == XmasMagicConstants.PurchaseType;

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both refreshes complete before the transaction is changed.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            await _featureManager.Refresh().ConfigureAwait(false);

            var transaction = finishedPurchase.PurchaseTransaction;
            // The coin item is matched by its Type against the coins description; only the first
            // match is used.
            var coins = transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Coins.GetDescription());
            // Without a coin item the transaction is left as it is and no popup is started here.
            if (coins == null)
                return;

            var snowflakesItem = new ExtraPurchaseItemDTO
            {
                Type = XmasMagicConstants.PurchaseType,
                Parameters = transaction.ExtraParams.Union(new[]
                {
                    new MapEntryStringValueDTO { Key = "amount", Value = transaction.PurchaseItemValue.ToString() }
                }).ToList()
            };

            transaction.PurchaseItemType = CurrencyType.Coins.GetDescription();
            // The coin count comes from the coin item's "coins" param, 0 when it is absent.
            transaction.PurchaseItemValue = coins.TryGetExtraParam("coins", 0d);
            // Inserting before removing makes the snowflakes the first extra item whatever
            // position the coin item had.
            transaction.ExtraPurchaseItems.Insert(0, snowflakesItem);
            transaction.ExtraPurchaseItems.Remove(coins);

            await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
        }
    }
}
