/*
 * Keeps the client's TurboWin booster state and the largest TurboWin multiplier offered on the
 * payment page. InitPaymentPages scans the first payment page with a null Type for TurboWin extra
 * purchase items and stores the highest multiplier. Three UpdateTurboWinInfo overloads take a full
 * aggregate, a single booster or a collect response. The booster and collect overloads build an
 * aggregate and pass it to the aggregate overload. That overload replaces the timestamped value
 * under a lock and raises TurboWinsBoosterStateChanged. When the feature flag was off at
 * construction, the stored value is null whatever the input.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;

namespace Solrivex.Features.TurboWins
{
    public class TurboWinHolder
    {
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TurboWinHolder");

        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check. It is raised while
        /// m_lock is held, so subscribers run inside the lock.
        /// </summary>
        public event Action<TimedValue<TurboWinsBoosterAggregateResponse>> TurboWinsBoosterStateChanged = a => { };
        /// <summary>
        /// Null until InitPaymentPages gets past its first assignment. It is 0 when the page has no
        /// TurboWin items.
        /// </summary>
        public double? MaxMultiplierInPaymentPage { get; private set; }
        public bool TooltipIsNotShown { get; set; }
        public ITurboWinUpdate TurboWinUpdater { get; set; }

        public TimedValue<TurboWinsBoosterAggregateResponse> TurboWinInfo
        {
            get
            {
                lock (m_lock)
                {
                    return _turboWinInfo;
                }
            }
        }

        /// <summary>
        /// Guards reads and replacements of _turboWinInfo.
        /// </summary>
        private object m_lock = new object();
        /// <summary>
        /// Starts as a non-null wrapper holding a null value, stamped with the construction time.
        /// </summary>
        private TimedValue<TurboWinsBoosterAggregateResponse> _turboWinInfo = new TimedValue<TurboWinsBoosterAggregateResponse>(DateTime.UtcNow, null);
        private readonly IClientProperties _clientProperties;
        private readonly IPaymentPageService _paymentPageService;
        private readonly bool _turboWinEnabled = false;

        public TurboWinHolder(IClientProperties clientProperties, IPaymentPageService paymentPageService)
        {
            _clientProperties = clientProperties;
            _paymentPageService = paymentPageService;
            // Read only once, so changing the property later has no effect on this instance.
            _turboWinEnabled = clientProperties.Get("features.turboWin.enabled", false);
        }

        public async Task InitPaymentPages()
        {
            try
            {
                Maybe<PaymentPageResponse> paymentPages = await _paymentPageService.ListPaymentPages().ConfigureAwait(false);
                // Takes the first page whose Type is null. If the response, the list or the page
                // is missing, paymentPage is null and the next statement throws; the catch turns
                // that into a log entry.
                PaymentPageDTO paymentPage = paymentPages.Value?.PaymentPages?.FirstOrDefault(p => p.Type == null);
                // Example: two options whose TurboWin items carry multipliers "2" and "3.5" give
                // [2, 3.5], and the stored maximum is 3.5. Options with no extra items are
                // filtered out before SelectMany.
                var turboWinValues = paymentPage.PaymentOptions.Where(p => p.ExtraPurchaseItems != null)
                .SelectMany(p => p.ExtraPurchaseItems).Where(p => p.Type == TurboWinConstants.PurchaseType)
                .Select(p => GetValueByKey(p.Parameters, "multiplier")).ToList();
                // An empty list gives 0, because calling Max on it would throw.
                MaxMultiplierInPaymentPage = turboWinValues.Count > 0 ? turboWinValues.Max() : 0;
            }
            catch
            {
                // Catches any exception. MaxMultiplierInPaymentPage then keeps its previous value,
                // which is null on the first call.
                Log.Error("ListPaymentPages is not obtained");
            }
        }

        /// <summary>
        /// Returns the first entry matching the key, converted to double. A null list or a missing
        /// key passes null to the converter. Whether the conversion succeeded is ignored, so the
        /// result is whatever the converter leaves in res.
        /// </summary>
        private double GetValueByKey(System.Collections.Generic.List<MapEntryStringValueDTO> parameters, string key)
        {
            var val = parameters?.FirstOrDefault(p => p.Key == key)?.Value;
            DoubleConverter.TryConvert(val, out double res);
            return res;
        }

        public void UpdateTurboWinInfo(TurboWinsBoosterAggregateResponse turboWinAggregateInfo)
        {
            lock (m_lock)
            {
                // With the feature off, a new null-valued wrapper is still stored and the event
                // still fires, with a fresh timestamp.
                if (!_turboWinEnabled)
                {
                    _turboWinInfo = new TimedValue<TurboWinsBoosterAggregateResponse>(DateTime.UtcNow, null);
                }
                else
                {
                    _turboWinInfo = new TimedValue<TurboWinsBoosterAggregateResponse>(DateTime.UtcNow, turboWinAggregateInfo);
                }
                TurboWinsBoosterStateChanged(_turboWinInfo);
            }
        }

        public void UpdateTurboWinInfo(TurboWinsBoosterResponse turboWinInfo)
        {
            if (_turboWinInfo == null)
            {
                return;
            }
            // Keeps the fields of the stored aggregate and replaces only Booster. When the stored
            // value is null (nothing received yet, or the feature is off), every carried-over
            // field is null.
            var newTimedValue = new TurboWinsBoosterAggregateResponse
            {
                Booster = turboWinInfo,
                RestBoostersCount = _turboWinInfo.Value?.RestBoostersCount,
                IsTurboWinsActive = _turboWinInfo.Value?.IsTurboWinsActive,
                BoostersQueue = _turboWinInfo.Value?.BoostersQueue,
                NumberOfLostTurboWins = _turboWinInfo.Value?.NumberOfLostTurboWins,
                SumOfLostTurboWins = _turboWinInfo.Value?.SumOfLostTurboWins
            };
            UpdateTurboWinInfo(newTimedValue);
        }

        public void UpdateTurboWinInfo(TurboWinsBoosterCollectResponse turboWinInfoCollect)
        {
            // Replaces every field from the collect response. A null response gives an aggregate
            // whose fields are all null.
            var newTimedValue = new TurboWinsBoosterAggregateResponse
            {
                Booster = turboWinInfoCollect?.Booster,
                RestBoostersCount = turboWinInfoCollect?.RestBoostersCount,
                IsTurboWinsActive = turboWinInfoCollect?.IsTurboWinsActive,
                BoostersQueue = turboWinInfoCollect?.BoostersQueue,
                SumOfLostTurboWins = turboWinInfoCollect?.SumOfLostTurboWins,
                NumberOfLostTurboWins = turboWinInfoCollect?.NumberOfLostTurboWins,
            };
            UpdateTurboWinInfo(newTimedValue);
        }

        /// <summary>
        /// Read from client properties on each access, unlike the enabled flag, which is fixed at
        /// construction.
        /// </summary>
        public int DurationAppearingPopupBeforeAutoCloseInMs => _clientProperties.Get(TurboWinConstants.ClientProperties.DurationAppearingPopupBeforeAutoCloseInMs, 8000);
    }
}
