/*
 * Handles finished purchases whose item type is hourly_mini_game by refreshing extra items and the
 * hourly bonus data, then spending purchased attempts for as long as the refreshed data reports
 * any. Each attempt is collected through the shared hourly bonus service. Its coin balance bonus
 * is written onto the purchase as an alternative option, and the purchase-successful operation is
 * then started in the caller's context with that updated purchase.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.HourlyBonus.Services
{
    public class HourlyBonusPurchaseRecoveryHandler : IPaymentSuccessHandler
    {
        private readonly IHourlyBonusService _hourlyBonusService;
        private readonly IContextHolder _contextHolder;

        public HourlyBonusPurchaseRecoveryHandler(IHourlyBonusService hourlyBonusService, IContextHolder contextHolder)
        {
            _hourlyBonusService = hourlyBonusService;
            _contextHolder = contextHolder;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            return finishedPurchase.PurchaseTransaction.PurchaseItemType == "hourly_mini_game";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase)
                .ConfigureAwait(false);
            await _hourlyBonusService.Refresh().ConfigureAwait(false);
            // A null Info or UserHourlyBonus makes the lifted comparison false and ends the loop.
            // Otherwise the loop stops only when a collect returns data with no purchased
            // attempts, so 2 attempts that each collect lowers by one give two success operations.
            while (_hourlyBonusService.Info?.UserHourlyBonus?.PurchasedAttempts > 0)
            {
                var res = await _hourlyBonusService.CollectHourlyBonus().ConfigureAwait(false);
                // BalanceBonus falls back to 0 when the collect result carries none, so the screen
                // then shows zero coins.
                finishedPurchase.AlternativeOption = new PaymentOptionDTO
                {
                    EndValue = res.BalanceBonus.GetValueOrDefault(),
                    Type = "coins"
                };
                await _contextHolder.RootContext
                    .TryStartInContext<Solrivex.Features.PaymentSituations.UI.PurchaseSuccessfulOperation>(context,
                        finishedPurchase)
                    .ConfigureAwait(false);
            }
        }
    }
}
