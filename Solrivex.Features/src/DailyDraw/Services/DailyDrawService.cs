/*
 * Holds the current daily draw data and tells listeners when it should stop being shown. Refresh
 * fetches the data from the payment page service and stamps the local time, and TimeToEnd counts
 * down from that stamp. The service also listens to finished purchases through the request watcher
 * and takes the draw data that the purchase response carries. A game timer checks the state on
 * each tick and raises TimerElapsed when the flag turns off, the data is gone or the countdown
 * passes zero.
 */
namespace Solrivex.Features.DailyDraw.Services
{
    using System;
    using System.Threading.Tasks;

    using Solrivex.Common.Services;
    using Solrivex.Network.Api;
    using Solrivex.Network.Api.Payment.Dto;

    public class DailyDrawService : IDailyDrawService, IRequestListener, IRequestNotifier, IDisposable
    {
        private readonly IPaymentPageService _paymentPageService;
        private readonly IClientProperties _clientProperties;
        private readonly IRequestWatcher _requestWatcher;
        private DailyDrawDTO _dailyDrawConfig;
        private readonly Pulse.GameTimer _timer;
        /// <summary>
        /// Starts true, so ticks are ignored until a Refresh sees time left. Refresh is the only
        /// place that sets it back to false.
        /// </summary>
        private bool _timerElapsed = true;

        public event Action TimerElapsed = () => { };

        public DailyDrawService(IPaymentPageService paymentPageService, IClientProperties clientProperties, IRequestWatcher requestWatcher)
        {
            _paymentPageService = paymentPageService;
            _clientProperties = clientProperties;
            _requestWatcher = requestWatcher;
            _requestWatcher.RegisterListener(this);
            _timer = new Pulse.GameTimer(500, 500);
            _timer.Elapsed += OnTimerElapsed;
            _timer.Start();
        }

        private void OnTimerElapsed()
        {
            // Once the end has been reported, further ticks do nothing, so TimerElapsed fires at
            // most once until the next Refresh arms it again.
            if (_timerElapsed)
            {
                return;
            }

            if (!Enabled || Config == null || TimeToEnd.TotalMilliseconds < 0)
            {
                _timerElapsed = true;
                TimerElapsed();
            }
        }

        public async Task Refresh()
        {
            if (Enabled)
            {
                _dailyDrawConfig = await _paymentPageService.GetDailyDraw().ConfigureAwait(false);
                UpdateTime = DateTime.Now;

                // Only a draw with time left arms the timer. For example, a server TimeToEnd of 0
                // leaves the flag as it was.
                if (this.TimeToEnd.TotalMilliseconds > 0)
                {
                    _timerElapsed = false;
                }
            }
            else
            {
                _dailyDrawConfig = null;
            }
        }

        public DateTime UpdateTime { get; private set; }

        public TimeSpan TimeToEnd
        {
            get
            {
                if (_dailyDrawConfig != null)
                {
                    // The server value is the number of milliseconds left at fetch time. For
                    // example, fetched 60 seconds ago with 90000 gives 30 seconds, and the result
                    // goes negative once the deadline passes. A null value counts as 0.
                    return UpdateTime.AddMilliseconds(_dailyDrawConfig.TimeToEnd ?? 0) - DateTime.Now;
                }
                return System.TimeSpan.Zero;
            }
        }

        public bool Enabled
        {
            // Read from client properties on every access, with true passed as the default when
            // the key is absent.
            get => _clientProperties.Get("features.dailyDraw.enabled", true);
        }

        public DailyDrawDTO Config
        {
            // Returns null for a disabled feature or an expired draw, so callers can treat null as
            // nothing to show.
            get => Enabled && TimeToEnd.TotalMilliseconds > 0
                       ? _dailyDrawConfig
                       : null;
        }

        public void Dispose()
        {
            this._timer.Elapsed -= this.OnTimerElapsed;
            _requestWatcher.UnregisterListener(this);
        }

        public async Task OnRequest<TRequest, TResponse>(BaseApiService service, ServiceAddress address, TRequest request, TResponse response)
        {
            if (!Enabled)
            {
                return;
            }

            // Purchases whose item type is subscription_type are ignored. Any other finished
            // purchase replaces the draw data and restarts the countdown from now, but it does not
            // rearm the timer.
            if (response is FinishedPurchaseDTO finishedPurchase && finishedPurchase.PurchaseTransaction.PurchaseItemType != "subscription_type")
            {
                this._dailyDrawConfig = finishedPurchase.DailyDraw;
                this.UpdateTime = DateTime.Now;
            }
        }

        public IRequestFilter Filter
        {
            get
            {
                // Only FinishPurchaseRequest calls reach OnRequest, because the request argument
                // is compared against that type.
                return new LambdaFilter((service, address, request, response) => request == typeof(FinishPurchaseRequest));
            }
        }

    }
}
