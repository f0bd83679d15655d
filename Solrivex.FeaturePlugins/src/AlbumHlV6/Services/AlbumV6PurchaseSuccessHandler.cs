/*
 * Handles finished purchases of album card packs. Extra items are refreshed first, then the album
 * manager. If the transaction carries a currency extra item, the transaction is rewritten so that
 * the currency becomes the main purchase and the pack count moves into a new album extra item. The
 * purchase-successful operation then starts with the rewritten purchase.
 * AlbumCompensationRewardPack and AlbumCompensationCurrencyParams hold pack-reward settings.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Compensations;
using Solrivex.Features.Common;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Services
{
    public class AlbumCompensationRewardPack
    {
        public int PacksCount { get; set; }
        public int CardsCount { get; set; }
        public int Rank { get; set; }
        public bool ForceWild { get; set; }
    }

    public class AlbumCompensationCurrencyParams
    {
        public AlbumCompensationRewardPack PackReward;
    }

    public class AlbumV6PurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IAlbumV6Manager _featureManager;
        private readonly IContextHolder _contextHolder;

        public AlbumV6PurchaseSuccessHandler(IAlbumV6Manager featureManager, IContextHolder contextHolder)
        {
            _featureManager = featureManager;
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            // Null-conditional access makes a null purchase or transaction return false instead of
            // throwing.
            return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "album_hl_packs";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // The two refreshes run one after the other, both awaited, before the transaction is
            // read.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
            await _featureManager.Refresh().ConfigureAwait(false);

            var transaction = finishedPurchase.PurchaseTransaction;

            // Coin is preferred, then bcv, then usd; the first match of the earliest type found
            // becomes the main reward.
            var coins = transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Coins.GetDescription())
                     ?? transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Bcv.GetDescription())
                     ?? transaction.ExtraPurchaseItems?.FirstOrDefault(item => item.Type == CurrencyType.Usd.GetDescription());

            // Without a currency item the handler stops after the refreshes, and no
            // purchase-successful operation is started here.
            if (coins != null)
            {
                //convert reward for cards compensation
                var albumItem = new ExtraPurchaseItemDTO
                {
                    Type = "album_hl_packs",
                    Parameters = transaction.ExtraParams.Union(new System.Collections.Generic.List<MapEntryStringValueDTO>
                        {
                            new MapEntryStringValueDTO
                            {
                                // packsCount is taken from PurchaseItemValue before that value is
                                // overwritten below; for example, a value of 5 gives "5".
                                Key = "packsCount",
                                Value = transaction.PurchaseItemValue.ToString()
                            },
                        }
                    ).ToList()
                };

                // The type is set to the coins description whichever currency matched. The value
                // is read from the matched item's "coins" parameter, with 0.0 passed as the
                // fallback.
                transaction.PurchaseItemType = CurrencyType.Coins.GetDescription();
                transaction.PurchaseItemValue = coins.TryGetExtraParam("coins", 0.0);

                // The album item goes to the front of the list, and only the matched currency item
                // is then removed, so the other extra items keep their order.
                transaction.ExtraPurchaseItems.Insert(0, albumItem);
                transaction.ExtraPurchaseItems.Remove(coins);

                // The rewritten purchase is passed on, so downstream success handling sees the
                // currency as the main item and the packs as an extra item.
                await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase).ConfigureAwait(false);
            }
        }
    }
}
