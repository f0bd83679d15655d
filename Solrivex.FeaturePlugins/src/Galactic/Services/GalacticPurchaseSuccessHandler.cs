/*
 * Handles a finished purchase whose item type is the Galactic purchase type. It first refreshes
 * extra items through a child operation on the root context and reloads the Galactic manager. It
 * then rewrites the transaction so it reads as a gems purchase, and finally starts the
 * purchase-success operation in the caller's context with the rewritten purchase. If the
 * transaction has no gems or coins extra item, the handler returns after the two refreshes, and no
 * success operation is started.
 */
using System.Collections.Generic;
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

namespace Solrivex.FeaturePlugins.Galactic.Services
{
    /// <summary>
    /// After a gem purchase the state is reloaded and the purchase is shown as gems: the bought
    /// currency item is replaced by a gems item carrying the original amount.
    /// </summary>
    public class GalacticPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IGalacticManager _featureManager;
        private readonly IContextHolder _contextHolder;

        public GalacticPurchaseSuccessHandler(IGalacticManager featureManager, IContextHolder contextHolder)
        {
            _featureManager = featureManager;
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // The null-conditional chain makes a null purchase or a null transaction compare
            // unequal, so it returns false instead of throwing.
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == GalacticConstants.PurchaseType;
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // Both refreshes finish before the transaction is touched, so they run on the purchase
            // as it arrived.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            await _featureManager.Refresh().ConfigureAwait(false);

            var transaction = finishedPurchase.PurchaseTransaction;
            // The adventure-gems currency item wins, and coins are used only when no gems item
            // exists. A null ExtraPurchaseItems list gives null here and ends the handler.
            var currencyItem = transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.GalacticAdventureGems.GetDescription()) ??
                               transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Coins.GetDescription());
            if (currencyItem == null)
                return;

            var amount = new MapEntryStringValueDTO { Key = "amount", Value = transaction.PurchaseItemValue.ToString() };
            // With existing ExtraParams, Union appends the amount entry and drops any entry the
            // DTO's equality treats as a duplicate.
            var gemsItem = new ExtraPurchaseItemDTO
            {
                Type = GalacticConstants.PurchaseType,
                Parameters = transaction.ExtraParams == null
                    ? new List<MapEntryStringValueDTO> { amount }
                    : transaction.ExtraParams.Union(new List<MapEntryStringValueDTO> { amount }).ToList()
            };

            // For example, a purchase value of 5 and a currency item whose "coins" parameter is
            // 2000 become a transaction value of 2000 and a gems item with amount "5". A missing
            // "coins" parameter gives 0.
            transaction.PurchaseItemType = CurrencyType.GalacticAdventureGems.GetDescription();
            transaction.PurchaseItemValue = currencyItem.TryGetExtraParam("coins", 0d);
            // The gems item is inserted at the front before the currency item is removed by
            // reference, so the list ends up with the gems item first.
            transaction.ExtraPurchaseItems.Insert(0, gemsItem);
            transaction.ExtraPurchaseItems.Remove(currencyItem);

            await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
        }
    }
}
