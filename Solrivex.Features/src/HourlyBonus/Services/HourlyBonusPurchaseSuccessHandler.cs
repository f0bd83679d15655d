/*
 * Handles finished purchases of type hourly_mini_game by starting the extra-items refresh on the
 * root context and then reloading the hourly bonus data, without collecting any attempts.
 * HourlyBonusService.PurchaseSpin registers this type as the success handler while its purchase
 * runs.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.HourlyBonus.Services
{
    public class HourlyBonusPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IHourlyBonusService _hourlyBonusService;
        private readonly IContextHolder _contextHolder;

        public HourlyBonusPurchaseSuccessHandler(IHourlyBonusService hourlyBonusService, IContextHolder contextHolder)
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
            // The extra-items refresh is awaited first, so the bonus reload starts only after it
            // completes.
            await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase)
                .ConfigureAwait(false);
            await _hourlyBonusService.Refresh().ConfigureAwait(false);
        }
    }
}
