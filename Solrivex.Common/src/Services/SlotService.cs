/*
 * Wraps the slot and payment API calls with session data, retries, failure tracking and request
 * sequencing, then passes results to the user-info holder and to registered listeners. Each public
 * call stamps the request with the current session token, and most also stamp the current sequence
 * number. The network call is then nested inside five wrapper methods whose retry counts come from
 * request settings keyed by service name and REST path. After a response arrives, the user state
 * and any gifts are pushed to the user-info holder, the Won event may fire, and a snapshot of the
 * listeners is notified in registration order. Spin calls also update a per-user first-day spin
 * counter that tracks an analytics event once the count reaches 180.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.App;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Util;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Slots;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Common.Services {
    /// <summary>
    /// Listeners are shared across threads and guarded by locking the list. The first-install cache
    /// is touched without a lock, so spin calls are expected not to run concurrently for it.
    /// </summary>
    public class SlotService : ISlotsApiService, ISlotsApiService<object>, ISlotApiWatcher, IDisposable {
        /// <summary>
        /// Service segment of every ServiceAddress built here. Together with the REST path it
        /// selects the retry settings and identifies the call in failure events.
        /// </summary>
        private const string ServiceName = "slots";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SlotService");

        private readonly SlotsApiService _slotApiService;
        private readonly PaymentApiService _paymentApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IRequestSettings _requestSettings;
        private readonly AppStatStore _appStatStore;
        private readonly IAnalyticsService _analytics;
        /// <summary>
        /// Registration order is the order in which listeners are notified; duplicates are rejected
        /// on registration.
        /// </summary>
        private readonly List<ISlotsApiListener> _listeners = new List<ISlotsApiListener>();

        /// <summary>
        /// Cache of first-install dates per user id. A null value marks a user whose first-day spin
        /// counting is finished or unavailable: no stored date, more than 24 hours since install,
        /// the event already sent, or an error. Such users are skipped without reading the store
        /// again.
        /// </summary>
        private readonly Dictionary<string, DateTime?> _firstInstallDates = new Dictionary<string, DateTime?>();

        /// <summary>
        /// Starts with an empty handler so that Won() can be invoked even when nobody has
        /// subscribed.
        /// </summary>
        public event Action Won = () => {
        };

        public SlotService(SlotsApiService slotApiService, PaymentApiService paymentApiService,
            ISessionHolder sessionHolder, IUserInfoHolder userInfoHolder,
            IRequestSettings requestSettings, AppStatStore appStatStore, IAnalyticsService analytics) {
            _slotApiService = slotApiService;
            _paymentApiService = paymentApiService;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
            _requestSettings = requestSettings;
            _appStatStore = appStatStore;
            _analytics = analytics;
        }

        /// <summary>
        /// Adding the same listener twice is a no-op, so each listener is notified at most once per
        /// call.
        /// </summary>
        public void RegisterListener(ISlotsApiListener listener) {
            lock (_listeners) {
                if (_listeners.Contains(listener)) {
                    return;
                }

                _listeners.Add(listener);
            }
        }

        /// <summary>
        /// Removing a listener that was never registered does nothing.
        /// </summary>
        public void UnregisterListener(ISlotsApiListener listener) {
            lock (_listeners) {
                _listeners.Remove(listener);
            }
        }

        /// <summary>
        /// The session token and sequence number are read once before the wrapped call. Every retry
        /// inside the wrappers therefore sends the same values.
        /// </summary>
        public async Task<BonusInfoResponseDTO> PickBonus(BonusPickRequest request) {
            request.Session = _sessionHolder.SessionToken;
            request.SequenceNumber = _sessionHolder.RequestSequenceNumber;
            var addr = new ServiceAddress {ServiceName = ServiceName, RestPath = "pickBonus"};
            // Wrappers are applied in source order from the innermost outward: no-internet retry,
            // NetworkStream-disposed retry, server-error retry, failure logging, then sequence
            // increment. As nested, failure logging and the sequence increment sit outside all
            // retries, so they run once per logical call.
            var res = await FuncEx.Do(FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams _, ServiceAddress __) =>
                                            _slotApiService.PickBonus(request)),
                                        RetryWhenNoInternet),
                                    RetryWhenNetworkStreamObjectDisposed),
                                RetryWhenServerError),
                            LogFailedRequest),
                        IncrementSequenceNumber),
                    GetRetryingParams(addr), addr))
                .ConfigureAwait(false);
            // User info is optional in this response. Won fires only when the server sent fresh
            // user info.
            if (res.UserInfo != null) {
                await _userInfoHolder.UpdateUserInfoSafe(res.UserInfo).ConfigureAwait(false);
                Won();
            }

            // Gift keys are fixed server markers. A bonus-game gift records the machine from the
            // request and the result's total win, with null counted as 0.
            if (res.Gifts != null) {
                if (res.Gifts.ContainsKey("__BONUS_GAME_GIFT__")) {
                    _userInfoHolder.SetBonusGift(new GameBonusGift(request.MachineId, res.Result.TotalWin ?? 0,
                        res.Gifts["__BONUS_GAME_GIFT__"].Id));
                }

                // The free-spins gift is always recorded against the fixed machine id shown, not
                // the request's machine, using the free-spins total win.
                if (res.Gifts.ContainsKey("__FREE_SPINS_GIFT__")) {
                    _userInfoHolder.SetFreeSpinsGift(new GameBonusGift("58", res.FreeSpinsInfo.TotalWin ?? 0,
                        res.Gifts["__FREE_SPINS_GIFT__"].Id));
                }
            }

            // Listeners are awaited one at a time. A listener that throws stops the remaining ones
            // and fails the whole call.
            var listeners = GetListeners();

            foreach (var listener in listeners) {
                await listener.OnPickBonus(request, res).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Same session, sequence and wrapper handling as PickBonus, but the response only goes to
        /// listeners; user info and gifts are not touched.
        /// </summary>
        public async Task<TStaticGamesInfoDTO> PickStatic(TStaticActionParams request) {
            request.Session = _sessionHolder.SessionToken;
            request.SequenceNumber = _sessionHolder.RequestSequenceNumber;
            var addr = new ServiceAddress {ServiceName = ServiceName, RestPath = "pickStatic"};
            var res = await FuncEx.Do(FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams _, ServiceAddress __) =>
                                            _slotApiService.PickStatic(request)),
                                        RetryWhenNoInternet),
                                    RetryWhenNetworkStreamObjectDisposed),
                                RetryWhenServerError),
                            LogFailedRequest),
                        IncrementSequenceNumber),
                    GetRetryingParams(addr), addr))
                .ConfigureAwait(false);

            var listeners = GetListeners();

            foreach (var listener in listeners) {
                await listener.OnPickStatic(request, res).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Copies the listeners under the lock and returns the copy. Listeners can then register or
        /// unregister during the awaited callbacks without changing the list being enumerated.
        /// </summary>
        private List<ISlotsApiListener> GetListeners() {
            var listeners = new List<ISlotsApiListener>();
            lock (_listeners) {
                listeners.AddRange(_listeners);
            }

            return listeners;
        }

        /// <summary>
        /// Unlike PickBonus, user info is updated on every response, and Won is never raised here.
        /// </summary>
        public async Task<BonusInfoResponseDTO> PickScatter(ScatterPickRequest request) {
            request.Session = _sessionHolder.SessionToken;
            request.SequenceNumber = _sessionHolder.RequestSequenceNumber;
            var addr = new ServiceAddress {ServiceName = ServiceName, RestPath = "pickScatter"};
            var res = await FuncEx.Do(FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams _, ServiceAddress __) =>
                                            _slotApiService.PickScatter(request)),
                                        RetryWhenNoInternet),
                                    RetryWhenNetworkStreamObjectDisposed),
                                RetryWhenServerError),
                            LogFailedRequest),
                        IncrementSequenceNumber),
                    GetRetryingParams(addr), addr))
                .ConfigureAwait(false);
            // Runs before gift handling, so the holder already has the new user info when gifts
            // are set.
            await _userInfoHolder.UpdateUserInfoSafe(res.UserInfo).ConfigureAwait(false);
            if (res.Gifts != null) {
                if (res.Gifts.ContainsKey("__BONUS_GAME_GIFT__")) {
                    _userInfoHolder.SetBonusGift(new GameBonusGift(request.MachineId, res.Result.TotalWin ?? 0,
                        res.Gifts["__BONUS_GAME_GIFT__"].Id));
                }

                if (res.Gifts.ContainsKey("__FREE_SPINS_GIFT__")) {
                    _userInfoHolder.SetFreeSpinsGift(new GameBonusGift("58", res.FreeSpinsInfo.TotalWin ?? 0,
                        res.Gifts["__FREE_SPINS_GIFT__"].Id));
                }
            }

            var listeners = GetListeners();

            foreach (var listener in listeners) {
                await listener.OnPickScatter(request, res).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// No sequence number is stamped on this request. It still passes through
        /// IncrementSequenceNumber, so the shared counter advances after this call.
        /// </summary>
        public async Task<BuyFeatureDTO> GetBuyOptions(GetBuyOptionsRequest request) {
            request.Session = _sessionHolder.SessionToken;
            var addr = new ServiceAddress {ServiceName = ServiceName, RestPath = "getBuyOptions"};
            var res = await FuncEx.Do(FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams _, ServiceAddress __) =>
                                            _slotApiService.GetBuyOptions(request)),
                                        RetryWhenNoInternet),
                                    RetryWhenNetworkStreamObjectDisposed),
                                RetryWhenServerError),
                            LogFailedRequest),
                        IncrementSequenceNumber),
                    GetRetryingParams(addr), addr))
                .ConfigureAwait(false);
            var listeners = GetListeners();

            foreach (var listener in listeners) {
                await listener.OnGetBuyOptions(request, res).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Goes to the payment API, but the address uses the slots service name. Retry settings and
        /// failure events are therefore looked up under slots/createPaymentOption. The sequence
        /// number is not stamped, yet the counter is still incremented.
        /// </summary>
        public async Task<PaymentOptionDTO> CreateBuyFeaturePayment(CreatePaymentOptionRequest request) {
            request.Session = _sessionHolder.SessionToken;
            var addr = new ServiceAddress {ServiceName = ServiceName, RestPath = "createPaymentOption"};
            var res = await FuncEx.Do(FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams _, ServiceAddress __) =>
                                            _paymentApiService.CreatePaymentOption(request)),
                                        RetryWhenNoInternet),
                                    RetryWhenNetworkStreamObjectDisposed),
                                RetryWhenServerError),
                            LogFailedRequest),
                        IncrementSequenceNumber),
                    GetRetryingParams(addr), addr))
                .ConfigureAwait(false);
            var listeners = GetListeners();

            foreach (var listener in listeners) {
                await listener.OnCreateBuyFeaturePayment(request, res).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Runs after every spin variant. Only the first lookup per user hits the app-stat store;
        /// later calls use the cached date or stop at a cached null.
        /// </summary>
        private void IncrementSpinsIfNeeded() {
            var userId = _userInfoHolder.User.UserId;
            try {
                // A cached null means counting is over for this user, so the method returns at
                // once.
                if (_firstInstallDates.ContainsKey(userId)) {
                    var date = _firstInstallDates[userId];
                    if (!date.HasValue) {
                        return;
                    }

                    date = _firstInstallDates[userId];
                    IncrementSpinsIfNeeded(date.Value, userId);
                }
                else {
                    // A stored install date is converted from epoch time and cached. A missing
                    // date caches null, so the store is not asked again.
                    if (_appStatStore.TryGetFirstInstallDate(userId, out var installDate)) {
                        var firstInstallDate = TimeUtils.FromEpochTime(installDate);
                        _firstInstallDates[userId] = firstInstallDate;
                        IncrementSpinsIfNeeded(firstInstallDate, userId);
                    }
                    else {
                        _firstInstallDates[userId] = null;
                    }
                }
            }
            catch (Exception) {
                _firstInstallDates[userId] = null;
            }
        }

        /// <summary>
        /// Counts spins only within 24 hours of install. For example, a user installed 10 hours ago
        /// gets the stored counter incremented; at 25 hours the cache is set to null and nothing is
        /// counted again.
        /// </summary>
        private void IncrementSpinsIfNeeded(DateTime dateTime, string userId) {
            if ((DateTime.Now.ToUniversalTime() - dateTime).TotalHours > 24) {
                _firstInstallDates[userId] = null;
                return;
            }

            var spins = _appStatStore.IncrementSpins(userId);
            Log.Debug("Incremented spins for first_day_spin_180 event. Current value=" + spins);
            // The event is tracked only when the counter hits exactly 180. The sent flag is stored
            // and the cache nulled, so later spins skip counting.
            if (spins == 180) {
                _appStatStore.SetFirstDaySpinsEventSent(userId);
                Log.Debug("Sending first_day_spin_180 event to Appsflyer");
                _analytics.TrackEvent(new FirstDaySpinsEvent());
                _firstInstallDates[userId] = null;
            }
        }

        /// <summary>
        /// User info is updated unconditionally before listeners are notified.
        /// </summary>
        public async Task<BonusInfoResponseDTO> StartGamble(StartMachineRequest request) {
            request.Session = _sessionHolder.SessionToken;
            request.SequenceNumber = _sessionHolder.RequestSequenceNumber;
            var addr = new ServiceAddress {ServiceName = ServiceName, RestPath = "startGamble"};
            var res = await FuncEx.Do(FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams _, ServiceAddress __) =>
                                            _slotApiService.StartGamble(request)),
                                        RetryWhenNoInternet),
                                    RetryWhenNetworkStreamObjectDisposed),
                                RetryWhenServerError),
                            LogFailedRequest),
                        IncrementSequenceNumber),
                    GetRetryingParams(addr), addr))
                .ConfigureAwait(false);
            await _userInfoHolder.UpdateUserInfoSafe(res.UserInfo).ConfigureAwait(false);

            var listeners = GetListeners();

            foreach (var listener in listeners) {
                await listener.OnStartGamble(request, res).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Shares the spin path with Spin. The differences are the extra-bet API call and the
        /// default 1500 ms pause between waiting listeners.
        /// </summary>
        public async Task<SpinResultResponse<T>> ExtraBetSpin<T>(SpinRequest request) {
            request.Session = _sessionHolder.SessionToken;
            request.SequenceNumber = _sessionHolder.RequestSequenceNumber;
            var addr = new ServiceAddress {ServiceName = ServiceName, RestPath = "spin"};
            var res = await FuncEx.Do(FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams _, ServiceAddress __) =>
                                            _slotApiService.ExtraBetSpin<T>(request)),
                                        RetryWhenNoInternet),
                                    RetryWhenNetworkStreamObjectDisposed),
                                RetryWhenServerError),
                            LogFailedRequest),
                        IncrementSequenceNumber),
                    GetRetryingParams(addr), addr))
                .ConfigureAwait(false);
            // Counts toward the first-day spin total once per successful response. A failed
            // request throws before this point and is not counted.
            IncrementSpinsIfNeeded();
            // These checks only log. The code below still dereferences the response and its user
            // state.
            if (res == null) {
                Log.Error("Spin response is null");
            }
            else if (res.UserState == null) {
                Log.Error("Spin response.UserState is null");
            }

            // Each gift is taken only when the gift map is non-null, non-empty and holds the key;
            // otherwise null is passed on. The three gifts go to the holder in one call together
            // with the new level configs.
            var levelUp = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__LEVEL_UP_GIFT__")
                ? res.Gifts["__LEVEL_UP_GIFT__"]
                : null;
            var unlockMachine = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__UNLOCK_MACHINE_GIFT__")
                ? res.Gifts["__UNLOCK_MACHINE_GIFT__"]
                : null;
            var jackpot = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__JACKPOT_WIN_GIFT__")
                ? res.Gifts["__JACKPOT_WIN_GIFT__"]
                : null;
            await _userInfoHolder.UpdateUserInfoSafe(res.UserState.UserInfo, res.UserState.NewLevelConfig,
                res.UserState.NewNextLevelConfig, levelUp,
                unlockMachine, jackpot).ConfigureAwait(false);
            // Won fires only on a positive machine total win.
            if (res.MachineState != null && res.MachineState.TotalWin > 0) {
                Won();
            }

            // Listeners are notified through WaitOnSpin, which can pause between them.
            await WaitOnSpin(res, request);
            return res;
        }

        /// <summary>
        /// Same as ExtraBetSpin except for the API call and the longer 2000 ms pause between
        /// waiting listeners.
        /// </summary>
        public async Task<SpinResultResponse<T>> Spin<T>(SpinRequest request) {
            request.Session = _sessionHolder.SessionToken;
            request.SequenceNumber = _sessionHolder.RequestSequenceNumber;
            var addr = new ServiceAddress {ServiceName = ServiceName, RestPath = "spin"};
            var res = await FuncEx.Do(FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams _, ServiceAddress __) =>
                                            _slotApiService.Spin<T>(request)),
                                        RetryWhenNoInternet),
                                    RetryWhenNetworkStreamObjectDisposed),
                                RetryWhenServerError),
                            LogFailedRequest),
                        IncrementSequenceNumber),
                    GetRetryingParams(addr), addr))
                .ConfigureAwait(false);
            IncrementSpinsIfNeeded();
            if (res == null) {
                Log.Error("Spin response is null");
            }
            else if (res.UserState == null) {
                Log.Error("Spin response.UserState is null");
            }

            var levelUp = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__LEVEL_UP_GIFT__")
                ? res.Gifts["__LEVEL_UP_GIFT__"]
                : null;
            var unlockMachine = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__UNLOCK_MACHINE_GIFT__")
                ? res.Gifts["__UNLOCK_MACHINE_GIFT__"]
                : null;
            var jackpot = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__JACKPOT_WIN_GIFT__")
                ? res.Gifts["__JACKPOT_WIN_GIFT__"]
                : null;
            await _userInfoHolder.UpdateUserInfoSafe(res.UserState.UserInfo, res.UserState.NewLevelConfig,
                res.UserState.NewNextLevelConfig, levelUp,
                unlockMachine, jackpot).ConfigureAwait(false);
            if (res.MachineState != null && res.MachineState.TotalWin > 0) {
                Won();
            }

            await WaitOnSpin(res, request, 2000);
            return res;
        }

        /// <summary>
        /// Differs from Spin in three ways: win detection uses the response's own nullable total
        /// win, and listeners are notified directly through OnModularSpin with no pauses.
        /// </summary>
        public async Task<ModularSpinResultResponse<T>> ModularSpin<T>(SpinRequest request) {
            request.Session = _sessionHolder.SessionToken;
            request.SequenceNumber = _sessionHolder.RequestSequenceNumber;
            var addr = new ServiceAddress {ServiceName = ServiceName, RestPath = "spin"};
            var res = await FuncEx.Do(FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams _, ServiceAddress __) =>
                                            _slotApiService.ModularSpin<T>(request)),
                                        RetryWhenNoInternet),
                                    RetryWhenNetworkStreamObjectDisposed),
                                RetryWhenServerError),
                            LogFailedRequest),
                        IncrementSequenceNumber),
                    GetRetryingParams(addr), addr))
                .ConfigureAwait(false);
            IncrementSpinsIfNeeded();
            if (res == null) {
                Log.Error("Spin response is null");
            }
            else if (res.UserState == null) {
                Log.Error("Spin response.UserState is null");
            }

            var levelUp = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__LEVEL_UP_GIFT__")
                ? res.Gifts["__LEVEL_UP_GIFT__"]
                : null;
            var unlockMachine = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__UNLOCK_MACHINE_GIFT__")
                ? res.Gifts["__UNLOCK_MACHINE_GIFT__"]
                : null;
            var jackpot = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__JACKPOT_WIN_GIFT__")
                ? res.Gifts["__JACKPOT_WIN_GIFT__"]
                : null;
            await _userInfoHolder.UpdateUserInfoSafe(res.UserState.UserInfo, res.UserState.NewLevelConfig,
                res.UserState.NewNextLevelConfig, levelUp,
                unlockMachine, jackpot).ConfigureAwait(false);
            // A null total win counts as no win.
            if (res.TotalWin.HasValue && res.TotalWin > 0) {
                Won();
            }

            var listeners = GetListeners();

            foreach (var listener in listeners) {
                await listener.OnModularSpin(request, res).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Follows the Spin path for counting, user update and Won, but notifies listeners through
        /// OnTutorialSpin without any pauses.
        /// </summary>
        public async Task<SpinResultResponse<T>> TutorialSpin<T>(SpinRequest request) {
            request.Session = _sessionHolder.SessionToken;
            request.SequenceNumber = _sessionHolder.RequestSequenceNumber;
            var addr = new ServiceAddress {ServiceName = ServiceName, RestPath = "spin"};
            var res = await FuncEx.Do(FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams _, ServiceAddress __) =>
                                            _slotApiService.TutorialSpin<T>(request)),
                                        RetryWhenNoInternet),
                                    RetryWhenNetworkStreamObjectDisposed),
                                RetryWhenServerError),
                            LogFailedRequest),
                        IncrementSequenceNumber),
                    GetRetryingParams(addr), addr))
                .ConfigureAwait(false);
            IncrementSpinsIfNeeded();
            if (res == null) {
                Log.Error("Spin response is null");
            }
            else if (res.UserState == null) {
                Log.Error("Spin response.UserState is null");
            }

            var levelUp = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__LEVEL_UP_GIFT__")
                ? res.Gifts["__LEVEL_UP_GIFT__"]
                : null;
            var unlockMachine = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__UNLOCK_MACHINE_GIFT__")
                ? res.Gifts["__UNLOCK_MACHINE_GIFT__"]
                : null;
            var jackpot = res.Gifts != null && res.Gifts.Any() && res.Gifts.ContainsKey("__JACKPOT_WIN_GIFT__")
                ? res.Gifts["__JACKPOT_WIN_GIFT__"]
                : null;
            await _userInfoHolder.UpdateUserInfoSafe(res.UserState.UserInfo, res.UserState.NewLevelConfig,
                res.UserState.NewNextLevelConfig, levelUp,
                unlockMachine, jackpot).ConfigureAwait(false);
            if (res.MachineState != null && res.MachineState.TotalWin > 0) {
                Won();
            }

            var listeners = GetListeners();

            foreach (var listener in listeners) {
                await listener.OnTutorialSpin(request, res).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Sent once, with no retry, sequence number or failure tracking. Any exception from the
        /// API reaches the caller directly.
        /// </summary>
        public async Task<MachineInfoDTO<T>> StartMachine<T>(StartMachineRequest request) {
            request.Session = _sessionHolder.SessionToken;

            var res = await _slotApiService.StartMachine<T>(request).ConfigureAwait(false);

            var listeners = GetListeners();

            foreach (var listener in listeners) {
                await listener.OnStartMachine(request, res).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Same unwrapped handling as StartMachine, for the modular machine response.
        /// </summary>
        public async Task<ModularMachineInfoDTO<T>> StartModularMachine<T>(StartMachineRequest request) {
            request.Session = _sessionHolder.SessionToken;

            var res = await _slotApiService.StartModularMachine<T>(request).ConfigureAwait(false);

            var listeners = GetListeners();

            foreach (var listener in listeners) {
                await listener.OnStartModularMachine(request, res).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Builds its own request with the session token and the given interval. The API task is
        /// returned as is, with no retries and no listener notification.
        /// </summary>
        public Task<JackpotStateResponse> GetJackpotState(long interval) {
            var request = new JackpotStateRequest {Session = _sessionHolder.SessionToken, Interval = interval};
            return _slotApiService.GetJackpotState(request);
        }

        /// <summary>
        /// Only clears the listeners. The Won subscribers and the first-install cache are kept.
        /// </summary>
        public void Dispose() {
            lock (_listeners) {
                _listeners.Clear();
            }
        }

        /// <summary>
        /// Retries on ServerException or ParseException until the configured count runs out. The
        /// loop body always runs once, so a count of 3 allows up to 3 attempts, and a count of 0 or
        /// less still allows one. Other exceptions pass through immediately.
        /// </summary>
        private async Task<TResponse> RetryWhenServerError<TResponse>(
            Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying,
            ServiceAddress addr) {
            var triesRemaining = retrying.ServerErrorRemaining;
            Exception exception;
            do {
                try {
                    return await taskFactory(retrying, addr).ConfigureAwait(false);
                }
                catch (ServerException ex) {
                    triesRemaining--;
                    exception = ex;
                }
                catch (ParseException ex) {
                    triesRemaining--;
                    exception = ex;
                }
            } while (triesRemaining > 0);

            // Reached only after a caught failure, so the exception holds the last ServerException
            // or ParseException.
            throw exception;
        }

        /// <summary>
        /// Retries only NoInternetException, with the attempt count taken from the retry settings.
        /// A count below 1 still gives one attempt.
        /// </summary>
        private async Task<TResponse> RetryWhenNoInternet<TResponse>(
            Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying,
            ServiceAddress addr) {
            var triesRemaining = retrying.NoIntenetRemaining;
            NoInternetException exception;
            do {
                try {
                    return await taskFactory(retrying, addr).ConfigureAwait(false);
                }
                catch (NoInternetException ex) {
                    triesRemaining--;
                    exception = ex;
                }
            } while (triesRemaining > 0);

            throw exception;
        }

        /// <summary>
        /// Allows a fixed two attempts, but only for ObjectDisposedException whose object name
        /// contains "NetworkStream". Other disposed objects and other exceptions propagate at once.
        /// </summary>
        public async Task<TResponse> RetryWhenNetworkStreamObjectDisposed<TResponse>(
            Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying,
            ServiceAddress addr) {
            var triesRemaining = 2;
            ObjectDisposedException exception;
            do {
                try {
                    return await taskFactory(retrying, addr).ConfigureAwait(false);
                }
                catch (ObjectDisposedException ex) when (ex.ObjectName != null &&
                                                          ex.ObjectName.Contains(
                                                              "NetworkStream")) {
                    triesRemaining--;
                    exception = ex;
                }
            } while (triesRemaining > 0);

            throw exception;
        }


        /// <summary>
        /// Measures the time of the whole inner call, including the retries nested inside it. It
        /// records a failure event only for server, no-internet and invalid-sequence exceptions.
        /// Each one is rethrown unchanged; other exceptions pass through untracked.
        /// </summary>
        public async Task<TResponse> LogFailedRequest<TResponse>(
            Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying,
            ServiceAddress addr) {
            var stopwatch = Stopwatch.StartNew();
            try {
                return await taskFactory(retrying, addr).ConfigureAwait(false);
            }
            catch (ServerException ex) {
                stopwatch.Stop();
                _analytics.TrackEvent(new FailedRequestEvent(ex, stopwatch.Elapsed, addr, Reason.ServerError),
                    false);
                throw;
            }
            catch (NoInternetException ex) {
                stopwatch.Stop();
                _analytics.TrackEvent(new FailedRequestEvent(ex, stopwatch.Elapsed, addr, Reason.NoInternet), false);
                throw;
            }
            catch (InvalidSequenceNumberException ex) {
                stopwatch.Stop();
                _analytics.TrackEvent(new FailedRequestEvent(ex, stopwatch.Elapsed, addr, Reason.InvalidSequenceNumber),
                    false);
                throw;
            }
        }

        /// <summary>
        /// The finally block advances the session's sequence number whether the call succeeds or
        /// throws. The next request then carries a new number even after a failure.
        /// </summary>
        private async Task<TResponse> IncrementSequenceNumber<TResponse>(
            Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying,
            ServiceAddress addr) {
            try {
                return await taskFactory(retrying, addr).ConfigureAwait(false);
            }
            finally {
                _sessionHolder.IncrementRequestSequenceNumber();
            }
        }

        /// <summary>
        /// Settings are chosen by service name and REST path. Calls sharing a path, such as the
        /// spin variants, share retry counts.
        /// </summary>
        private RetryingParams GetRetryingParams(ServiceAddress addr) {
            return _requestSettings.GetRetryingParams(addr.ServiceName, addr.RestPath);
        }

        /// <summary>
        /// Pauses after each listener that needs to wait, except the last such listener. For
        /// example, with three waiting listeners and 2000 ms, the count drops from 3 to 2 and then
        /// to 1 with a pause each time. The third listener does not pause, so the total wait is
        /// 4000 ms. Listeners that do not need to wait never pause.
        /// </summary>
        private async Task WaitOnSpin<T>(SpinResultResponse<T> res, SpinRequest request, int delayMs = 1500) {
            var listeners = GetListeners();
            var waitListenersCount = listeners.Count(p => p.NeedToWait(res));
            foreach (var listener in listeners) {
                await listener.OnSpin(request, res).ConfigureAwait(false);
                // NeedToWait is asked again after OnSpin, so the decision reflects the listener's
                // state after it has handled the spin.
                if (waitListenersCount > 1 && listener.NeedToWait(res)) {
                    waitListenersCount--;
                    await Task.Delay(delayMs).ConfigureAwait(false);
                }
            }
        }
    }
}
