/*
 * Keeps the latest hourly bonus data in Info, stamped with local time in UpdateTime, and raises
 * HourlyBonusChanged whenever a refresh or collect replaces it. Collect calls return the new data,
 * so callers such as the recovery handler can read attempts and balance bonus from the result
 * directly. PurchaseSpin buys a spin with the payment option carried in that data and wraps the
 * payment call in scopes for the failure screen, the success handler and analytics. ResetData
 * clears the cached data.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Contests.UI;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Task = System.Threading.Tasks.Task;

namespace Solrivex.Features.HourlyBonus.Services
{
    public class HourlyBonusService : IHourlyBonusService, IRefreshSupport
    {
        private readonly IBonusService _bonusService;
        private readonly IFbLogger _fbLogger;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analytics;
        private readonly ITransactionLifecycle _transactionLifecycle;
        private readonly IContextHolder _contextHolder;

        /// <summary>
        /// Starts with an empty delegate, so raising the event needs no null check when nobody has
        /// subscribed.
        /// </summary>
        public event Action HourlyBonusChanged = () => { };

        public HourlyBonusService(IBonusService bonusService, IFbLogger fbLogger,
            IPaymentSituationsFacade paymentSituationsFacade, IPaymentService paymentService, IAnalyticsService analytics,
            ITransactionLifecycle transactionLifecycle, IContextHolder contextHolder)
        {
            _bonusService = bonusService;
            _fbLogger = fbLogger;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _analytics = analytics;
            _transactionLifecycle = transactionLifecycle;
            _contextHolder = contextHolder;
        }

        public async Task Refresh()
        {
            // A NoInternetException is swallowed, which leaves Info, UpdateTime and listeners
            // untouched, so callers keep seeing the previous data. Other exceptions propagate.
            try
            {
                Info = await _bonusService.GetHourlyBonusInfoDTO().ConfigureAwait(false);
                UpdateTime = DateTime.Now;
                HourlyBonusChanged();
            }
            catch (NoInternetException)
            {
            }
        }

        public HourlyBonusInfoDTO Info { get; private set; }

        public DateTime UpdateTime { get; private set; }

        public async Task<HourlyBonusInfoDTO> CollectHourlyBonus()
        {
            // Collects without the reward flag. Unlike Refresh, this method does not catch network
            // errors.
            Info = await _bonusService.CollectHourlyBonus(false).ConfigureAwait(false);
            UpdateTime = DateTime.Now;
            HourlyBonusChanged();
            return Info;
        }

        public async Task<HourlyBonusInfoDTO> CollectHourlyBonusWithReward()
        {
            Info = await _bonusService.CollectHourlyBonus(true).ConfigureAwait(false);
            UpdateTime = DateTime.Now;
            HourlyBonusChanged();
            return Info;
        }

        public Task<UpdatedUserDTO> GetAdvertisementReward()
        {
            return _bonusService.GetAdvertisementReward();
        }

        public async Task<PaymentStatus> PurchaseSpin()
        {
            // Info must already hold a payment option, set by Refresh or a collect, or this line
            // throws.
            var option = Info.PaymentOption.PaymentOption;
            _fbLogger.LogPurchaseInitiated(option.Price, "USD",
                Info.PaymentOption.Source,
                option.Id.ToString());
            // The scopes are disposed innermost first once Purchase completes or throws, so each
            // is held only while this purchase call is awaited.
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            {
                using (_paymentSituationsFacade.WithSuccessHandler(typeof(HourlyBonusPurchaseSuccessHandler)))
                {
                    using (new HourlyBonusPaymentAnalytics(option, _transactionLifecycle, _analytics, _fbLogger))
                    {
                        return await _paymentService.Purchase(option, Info.PaymentOption.Source, option.Id, false)
                            .ConfigureAwait(false);
                    }
                }
            }
        }

        /// <summary>
        /// Passed as the finish-server-transaction error override, it starts the failure operation
        /// from the root context.
        /// </summary>
        private async Task DisplayPurchaseFailed()
        {
            await _contextHolder.RootContext
                .StartChildOperation<ContestBoosterPurchaseFailedOperation>()
                .ConfigureAwait(false);
        }

        public DateTime LastRefresh => UpdateTime;

        public void ResetData()
        {
            Info = null;
            // MinValue makes LastRefresh older than any real refresh until the next Refresh or
            // collect.
            UpdateTime = DateTime.MinValue;
        }
    }
}
