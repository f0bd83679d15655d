/*
 * Payment success handler for coin-type purchases. ShouldHandleTransaction decides whether a
 * finished purchase applies. HandleTransaction runs follow-up operations on the root context: an
 * arena and level reset for two item types, an extra-items refresh, then one of two success paths.
 * If an extra reward shows the TurboWin booster as purchased, it runs the success, TurboWin update
 * and final popup operations, resumes balance updates, and returns. Otherwise only
 * PurchaseSuccessfulOperation runs.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.TurboWins;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.TurboWins.Services
{
    public class CoinsSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;
        private readonly ILevelUpService _levelUpService;
        private readonly TurboWinHolder _turboWinHolder;
        private readonly IBalanceUpdater _balanceUpdater;

        public CoinsSuccessHandler(
            IContextHolder contextHolder,
            ILevelUpService levelUpService,
            TurboWinHolder turboWinHolder,
            IBalanceUpdater balanceUpdater)
        {
            _contextHolder = contextHolder;
            _levelUpService = levelUpService;
            _turboWinHolder = turboWinHolder;
            _balanceUpdater = balanceUpdater;
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, AlternativeOption is checked only when the
        /// item type matches none of the six strings. For example, type "gems" with
        /// AlternativeOption.Type "coins" returns true, and a null AlternativeOption then returns
        /// false.
        /// </summary>
        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            return finishedPurchase.PurchaseTransaction.PurchaseItemType == "coins" ||
                   finishedPurchase.PurchaseTransaction.PurchaseItemType == "coins_and_extra" ||
                   finishedPurchase.PurchaseTransaction.PurchaseItemType == "level_100_plus_coins" ||
                   finishedPurchase.PurchaseTransaction.PurchaseItemType == "highest_balance_coins" ||
                   finishedPurchase.PurchaseTransaction.PurchaseItemType == "open_games" ||
                   finishedPurchase.PurchaseTransaction.PurchaseItemType == "piggy_bank_break" ||
                   finishedPurchase.AlternativeOption != null &&
                   (finishedPurchase.AlternativeOption.Type == "coins" ||
                    finishedPurchase.AlternativeOption.Type == "coins_and_extra");
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            if (finishedPurchase.PurchaseTransaction.PurchaseItemType == "level_100_plus_coins"  ||
                finishedPurchase.PurchaseTransaction.PurchaseItemType == "open_games")
            {
                // This operation is started without being awaited, so arena initialisation may
                // still be running while the level reset and the refresh proceed.
                _contextHolder.RootContext.StartOperation<InitLobbyArenaOperation>();
                _levelUpService.ResetCurrentLevel();
            }

            // The refresh is awaited before the booster check, so extra items are refreshed before
            // either success path starts.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase)
                .ConfigureAwait(false);

            if (finishedPurchase.PurchaseTransaction.ExtraPurchaseItems != null)
            {
                // The booster path needs non-null ExtraPurchaseItems and an ExtraRewards entry
                // with currency "turbo_wins_booster_config" and status "PURCHASED". Any other case
                // falls through to the plain success operation at the end.
                if (finishedPurchase.ExtraRewards != null && finishedPurchase.ExtraRewards.Any(item =>
                        item.Currency == "turbo_wins_booster_config" && item.Status == "PURCHASED"))
                {
                    await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context,
                        finishedPurchase).ConfigureAwait(false);
                    // Awaited before TurboWinInfo is read below, so the final popup check sees the
                    // result of this update.
                    await _contextHolder.RootContext.StartOperation<UpdateTurboWinOperation>().ConfigureAwait(false);

                    if (_turboWinHolder.TurboWinInfo?.Value != null)
                        await _contextHolder.RootContext.TryStartInContext<ShowFinalTurboWinPopupOperation>(context,
                            finishedPurchase).ConfigureAwait(false);

                    // Balance updates are resumed only on the booster path. The early return keeps
                    // PurchaseSuccessfulOperation from running a second time, since it already ran
                    // above.
                    _balanceUpdater.ResumeUpdate(true);
                    return;
                }
            }

            await _contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase)
                .ConfigureAwait(false);
        }
    }
}
