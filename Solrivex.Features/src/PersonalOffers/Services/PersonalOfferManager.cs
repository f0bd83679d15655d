/*
 * Decides when personal offers are shown and keeps their timing state. Trigger calls (LogTrigger,
 * ActivateOfferById, inbox activation) filter the offers in the latest server response by trigger,
 * counters, cooldown and priority. They then have the payment page service validate the offer and
 * show it through LoadAndShowPersonalOfferOperation. Per-user settings sections persist cooldowns,
 * active-offer start times and inbox-offer start times, and in-memory mirrors are rebuilt from
 * them in Init. A one-second timer expires offers, ends cooldowns and revalidates. While suspended
 * or mid-validation, offers are pushed onto a stack and drained later. Init must run before
 * triggers, since it opens the sections and starts the timer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Network;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;

namespace Solrivex.Features.PersonalOffers.Services
{
    /// <summary>
    /// Dispose only stops the shared timer, which makes Stopped true; a later Refresh then runs
    /// Init again.
    /// </summary>
    public class PersonalOfferManager : IPersonalOffersManager, IRefreshSupport, IDisposable
    {
        private readonly IContextHolder _contextHolder;
        private readonly ISettingsManager _settingsManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IPaymentPageService _paymentPageService;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly LoadingSyncronizer _loadingSyncronizer;
        private readonly IBalanceRefreshService _balanceRefreshService;
        private readonly IHighRollerManager _highRollerManager;

        /// <summary>
        /// Store and section names; Init appends the current user id to each section prefix, so
        /// each user keeps separate cooldown, active-offer and inbox-offer entries in the same
        /// store.
        /// </summary>
        private const string PersonalOfferStore = "PO";
        private const string CooldownSection = "CD";
        private const string ActiveOfferSection = "AO";
        private const string InboxActiveOfferSection = "IO";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PersonalOfferManager));

        /// <summary>
        /// Guards PersonalOffersResponse, the task factory and timer start/stop, so Stopped and the
        /// response are read consistently across the timer thread and callers.
        /// </summary>
        private readonly object _syncLock = new object();
        private PersonalOfferResponse _personalOfferResponse;

        /// <summary>
        /// Recreated on every InitTimer; TimerElapsed switches onto it before touching offer state.
        /// </summary>
        private TaskFactory _taskFactory;
        private ISettingsSection _cooldownSection;
        private ISettingsSection _activeOfferSection;
        private ISettingsSection _inboxActiveOfferSection;
        private readonly IAnalyticsService _analytics;
        private readonly IPersonalOfferResourceLoader _personalOfferResourceLoader;
        private readonly IPersonalOffersClientEvents _personaOffersClientEvents;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IFeatureFactory _featureFactory;
        private IPiggyBankTriggerChecker _piggyBankTriggerChecker;
        private readonly AppPauseResumeAwareTimer _timer;
        /// <summary>
        /// Per-session and per-user counts of each trigger, stored in the same settings store;
        /// ResetData clears only the session part.
        /// </summary>
        private readonly TriggerCounters<TriggerType> _triggerCounters;
        /// <summary>
        /// User id that the last Init ran for; Refresh compares it with the current user and runs a
        /// full reset and Init when they differ.
        /// </summary>
        private string _initializedUser;
        /// <summary>
        /// Condition to check per trigger type; a trigger type not listed here passes
        /// unconditionally in the private CheckTriggerConditions.
        /// </summary>
        private readonly Dictionary<TriggerType, TriggerCondition> _triggerConditions;

        public PersonalOfferResponse PersonalOffersResponse
        {
            get { return _personalOfferResponse; }
            // Only logs the ids of the new offer list before storing it; callers take _syncLock
            // around assignments.
            private set
            {
                if (value?.PersonalOffers != null)
                {
                    var ids = value.PersonalOffers.Select(p => p.Id).ToList();
                    var response = string.Join(",", ids);
                    Log.Info($"Offer response changed: {response}");
                }
                else
                {
                    Log.Info("Offer response changed to null");
                }
                _personalOfferResponse = value;
            }
        }

        public Offer ActiveOffer { get; private set; }

        public event Action<Offer> OfferReceived;
        public event Action<Offer> OfferFinished;
        public event Action ActiveOfferNullified;

        /// <summary>
        /// Re-announces the current active offer if it is inside its display window. A
        /// zero-duration offer is first re-tracked with the server and replaced by the server's
        /// copy, with the current time as its new start. Offers with a duration come back null from
        /// TryToTrackPersonalOfferWithoutDuration and are shown unchanged.
        /// </summary>
        public async Task<PoTriggerResult> NotifyActiveOffer(IOperationContext context)
        {
            if (context == null) { throw new ArgumentNullException(nameof(context)); }

            if (this.IsActiveOfferActivated(DateTime.Now))
            {
                var personalOffer = ActiveOffer.PersonalOffer;
                var trackedPersonalOffer = await this.TryToTrackPersonalOfferWithoutDuration(personalOffer, PersonalOfferType.Default);
                if(trackedPersonalOffer != null)
                {
                    ActiveOffer = new Offer(trackedPersonalOffer, trackedPersonalOffer.TriggerType, DateTime.Now);
                }
                return await OnOfferReceived(ActiveOffer, context).ConfigureAwait(false);
            }

            return PoTriggerResult.Empty;
        }

        /// <summary>
        /// Set true in Init and by SuspendOfferCreation, cleared only by ResumeOfferCreation. While
        /// true, activations without ignoreSuspendedState are queued, or are held as ValidatedOffer
        /// if already validated.
        /// </summary>
        public bool Suspended { get; private set; }

        public List<IExtraPurchaseIconCreator> ExtraPurchaseIconCreators { get; }

        /// <summary>
        /// LIFO queue of offers that could not be activated yet, so the most recently queued offer
        /// is tried first. ActivateInternal and ReactivateOffer clear it, so a queued offer never
        /// survives another activation.
        /// </summary>
        private readonly Stack<Tuple<PersonalOfferDTO, string>> _activationStack = new Stack<Tuple<PersonalOfferDTO, string>>();

        /// <summary>
        /// In-memory mirror of the cooldown section keyed by offer id string; ActivateCooldown
        /// writes both, RemoveCooldown deletes from both.
        /// </summary>
        private readonly Dictionary<string, Cooldown> _cooldownStarts = new Dictionary<string, Cooldown>();
        /// <summary>
        /// Inbox offers currently running, mirrored by start times in _inboxActiveOfferSection;
        /// entries are dropped on expiry in AcceptOffer or all at once in StopInboxActiveOffer.
        /// </summary>
        public List<Offer> _inboxActiveOffers = new List<Offer>();
        /// <summary>
        /// Starts with an empty handler, so CheckCooldownIsOver can invoke it without a null check.
        /// </summary>
        public event Action<PersonalOfferDTO> OfferCooldownEnded = a => { };

        /// <summary>
        /// Held while each cooldown entry is processed in CheckCooldownIsOver; Wait blocks the
        /// timer thread until other holders release it.
        /// </summary>
        public SemaphoreSlim CooldownLocker { get; } = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Lower number means higher showing priority; a trigger not in the table counts as
        /// int.MaxValue, so it loses to every listed trigger.
        /// </summary>
        private readonly Dictionary<string, int> _priorityDictionary = new Dictionary<string, int>
        {
            { string.Empty, 0 },
            { "personal_offer", 0 },
            { "on_login", 0 },
            { "back_to_lobby", 1 },
            { "on_close_payment_page", 2 },
        };

        /// <summary>
        /// Offers from these server triggers are never stored as active offers nor put on cooldown
        /// by ActivateInternal, and FindActiveOffer skips them.
        /// </summary>
        private readonly List<string> _excludedTriggers = new List<string>
        {
            "on_not_enough_coins"
        };

        /// <summary>
        /// True while a server validation request is in flight; ActivateOffer queues new
        /// activations instead of starting a second request.
        /// </summary>
        private bool _activating = false;
        /// <summary>
        /// Ids whose resources were downloaded once; DownloadOfferResourceIfNeeded does not
        /// download them again for the lifetime of this instance.
        /// </summary>
        private HashSet<int> _downloadedOffers = new HashSet<int>();

        public PersonalOfferManager(IContextHolder contextHolder, ISettingsManager settingsManager,
            IAuthorizationHolder authorizationHolder,
            IUserInfoHolder userInfoHolder, IPaymentPageService paymentPageService, IAnalyticsService analytics,
            IPersonalOfferResourceLoader personalOfferResourceLoader,
            IPersonalOffersClientEvents personaOffersClientEvents, ILifetimeScope lifetimeScope,
            AppPauseResumeAwareTimer timer, IFeatureFactory featureFactory, ILobbyArenaHolder lobbyArenaHolder,
            LoadingSyncronizer loadingSyncronizer, IBalanceRefreshService balanceRefreshService,
            IHighRollerManager highRollerManager)
        {
            _contextHolder = contextHolder;
            _settingsManager = settingsManager;
            _authorizationHolder = authorizationHolder;
            _userInfoHolder = userInfoHolder;
            _paymentPageService = paymentPageService;
            _analytics = analytics;
            _personalOfferResourceLoader = personalOfferResourceLoader;
            _personaOffersClientEvents = personaOffersClientEvents;
            _lifetimeScope = lifetimeScope;
            _featureFactory = featureFactory;
            _lobbyArenaHolder = lobbyArenaHolder;
            _loadingSyncronizer = loadingSyncronizer;
            _balanceRefreshService = balanceRefreshService;
            _highRollerManager = highRollerManager;

            _timer = timer;
            LastRefresh = DateTime.MinValue;

            // Counters share the PO store with the sections opened in Init and take the
            // authorization holder, from which they can read the user.
            _triggerCounters = new TriggerCounters<TriggerType>(_settingsManager.GetSettingsStore(PersonalOfferStore), authorizationHolder);
            _triggerConditions = new Dictionary<TriggerType, TriggerCondition>
            {
                { TriggerType.OnFinishPurchasePerUser, EachOrListPerUser },
                { TriggerType.OnFinishPurchasePerCampaign, EachOrListPerSession },
                { TriggerType.OnLevelUp, CheckLevelUpCondition },
                { TriggerType.OnBigWin, EachOrListPerUser },
                { TriggerType.OnMegaWin, EachOrListPerUser },
                { TriggerType.OnEpicWin, EachOrListPerUser },
                { TriggerType.BackToLobby, EachOrListPerSession },
                { TriggerType.OnLogin, EachOrListPerUser },
                { TriggerType.OnClosePaymentPage, EachOrListPerSession },
                { TriggerType.OnEnterHighRollerRoom, EachOrListPerSession },
            };

            // Resolves one IExtraPurchaseIconCreator per feature that declares a creator type;
            // ValidateAndTryActivate asks each whether an offer's resources are downloaded.
            ExtraPurchaseIconCreators = _featureFactory.GetFeatures()
                .Where(e => e.ExtraPurchaseIconCreator != null)
                .Select(p => lifetimeScope.Resolve(p.ExtraPurchaseIconCreator)).Cast<IExtraPurchaseIconCreator>()
                .ToList();
        }

        public DateTime LastRefresh { get; private set; }

        /// <summary>
        /// Returns the manager to an uninitialized state for a user switch. Stopping the timer
        /// makes Stopped true, so the next Refresh runs Init. Only in-memory cooldowns are cleared;
        /// persisted ones stay and are reloaded by Init. OfferFinished is raised for the active
        /// offer and each inbox offer before the response is replaced with an empty one.
        /// </summary>
        public void ResetData()
        {
            _triggerCounters.ResetSession();
            StopTimer();

            _cooldownStarts.Clear();

            ValidatedOffer = null;
            ValidatedOfferTrigger = null;
            ClearActivationQueue();
            StopActiveOffer();
            StopInboxActiveOffer();

            lock (_syncLock)
            {
                PersonalOffersResponse = new PersonalOfferResponse();
            }

            LastRefresh = DateTime.MinValue;
        }

        /// <summary>
        /// Waits for the user to load when a load task exists, falling back to a balance refresh if
        /// the user is still unknown. It then opens the per-user sections. These must exist before
        /// FinishActiveOffer, because ActivateCooldown writes to _cooldownSection. An active offer
        /// missing from the new response is finished and put on cooldown. The response is stored,
        /// the timer started, persisted cooldowns loaded and a stored active offer restored.
        /// </summary>
        public async Task Init(PersonalOfferResponse response)
        {
            _initializedUser = _authorizationHolder.UserId;

            if (_userInfoHolder.User == null && _loadingSyncronizer.UserLoadedTask != null)
            {
                await _loadingSyncronizer.UserLoadedTask.Task.ConfigureAwait(false);
            }

            if (_userInfoHolder.User == null)
            {
                await _balanceRefreshService.RefreshBalance().ConfigureAwait(false);
            }

            ClearActivationQueue();

            var store = _settingsManager.GetSettingsStore(PersonalOfferStore);
            _cooldownSection = store.GetOrAddSection(CooldownSection + _authorizationHolder.UserId);
            _activeOfferSection = store.GetOrAddSection(ActiveOfferSection + _authorizationHolder.UserId);
            _inboxActiveOfferSection = store.GetOrAddSection(InboxActiveOfferSection + _authorizationHolder.UserId);

            Suspended = true;

            if (ActiveOffer != null && !ExistPersonalOfferWithId(response))
            {
                FinishActiveOffer(ActiveOffer, DateTime.Now);
            }

            lock (_syncLock)
            {
                PersonalOffersResponse = response;
            }

            InitTimer();
            InitCooldownStarts();
            ProcessActiveOffers();
        }

        /// <summary>
        /// A stopped manager or a changed user gets a full Init (after ResetData for a user
        /// change); otherwise only the response is replaced and all timing state is kept.
        /// </summary>
        public async Task Refresh(PersonalOfferResponse personalOfferResponse)
        {
            if (Stopped)
            {
                await Init(personalOfferResponse).ConfigureAwait(false);
            }
            else
            {
                if (_initializedUser != _authorizationHolder.UserId)
                {
                    ResetData();
                    await Init(personalOfferResponse).ConfigureAwait(false);

                    return;
                }

                lock (_syncLock)
                {
                    PersonalOffersResponse = personalOfferResponse;
                }
            }
        }

        /// <summary>
        /// Callers must ensure ActiveOffer is not null; a null response or offer list counts as not
        /// found.
        /// </summary>
        private bool ExistPersonalOfferWithId(PersonalOfferResponse response)
        {
            return response != null && response.PersonalOffers != null &&
                   response.PersonalOffers.Any(
                       po => po.Id == ActiveOffer.PersonalOffer.Id);
        }

        /// <summary>
        /// Restores the best stored active offer but never replaces one already set in memory.
        /// </summary>
        private void ProcessActiveOffers()
        {
            var activeOffer = FindActiveOffer();
            if (activeOffer != null && ActiveOffer == null)
            {
                ActiveOffer = activeOffer;
            }
        }

        /// <summary>
        /// True when the offer has neither duration nor cooldown, when its end time is still ahead,
        /// or when it has ended but its id is still in the filtered offers. Example: duration 3600
        /// started 1800 seconds ago gives an end 1800 seconds ahead, so true.
        /// </summary>
        private bool IsActiveOffer(PersonalOfferDTO personalOffer, DateTime startOfferDate)
        {
            var offerEndTime = startOfferDate.AddSeconds(personalOffer.DurationInSeconds);
            var now = DateTime.Now;

            return (personalOffer.DurationInSeconds == 0 && personalOffer.CooldownInSeconds == 0) ||
                   offerEndTime > now ||
                   (offerEndTime <= now &&
                    GetPersonalOffers().Any(p => p.Id == personalOffer.Id));
        }

        /// <summary>
        /// Parses the fixed format written by OfferToString and Cooldown.ToString with the
        /// invariant culture; any other text yields null.
        /// </summary>
        private DateTime? ParseSectionDate(string val)
        {
            if (DateTime.TryParseExact(val, "yyyyMMdd-HHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None,
                out var date))
            {
                return date;
            }

            return null;
        }

        /// <summary>
        /// Looks the id up among the typed offers of the given response, or of the current response
        /// when none is given, under _syncLock. An id that does not parse is looked up as 0. Offers
        /// with an already unlocked open-games slot are never returned.
        /// </summary>
        private PersonalOfferDTO TryGetValidatedOffer(string id, PersonalOfferResponse response = null)
        {
            lock (_syncLock)
            {
                var resp = response ?? PersonalOffersResponse;

                if (resp?.TypedPersonalOffers != null)
                {
                    int.TryParse(id, out var parsedId);
                    var typedOffer = GetTypedPersonalOfferById(parsedId, response?.TypedPersonalOffers);
                    if (typedOffer != null)
                    {
                        return typedOffer.PersonalOffer;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Rebuilds _cooldownStarts from the persisted section, where each value has the form
        /// "(seconds;yyyyMMdd-HHmmss)" written by Cooldown.ToString. Entries not matching that
        /// pattern are skipped, existing in-memory entries with the same id are overwritten, and
        /// any exception is logged rather than thrown, so Init continues.
        /// </summary>
        private void InitCooldownStarts()
        {
            try
            {
                using (var editor = _cooldownSection.GetEditor())
                {
                    foreach (var id in editor.ListKeys())
                    {
                        var cooldown = _cooldownSection.GetSafe(id, "");

                        var m = Regex.Match(cooldown, @"\((\d+);(\d{8}\-\d{6})\)");
                        if (m.Success)
                        {
                            var duration = Convert.ToInt32(m.Groups[1].Value);
                            var offerStartTime = ParseSectionDate(m.Groups[2].Value);
                            if (offerStartTime == null)
                                return;

                            _cooldownStarts[id] = new Cooldown(offerStartTime.Value, duration);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error while reading cooldown from file", ex);
            }
        }
        /// <summary>
        /// Sets the timer up once with a 1000 ms period and starts it if it is not running; the
        /// running state is what Stopped reports.
        /// </summary>
        private void InitTimer()
        {
            lock (_syncLock)
            {
                _taskFactory = new TaskFactory();
                
                if (!_timer.IsInitialized)
                {
                    _timer.Setup(1000, 1000, TimerElapsed);
                }

                if (!_timer.IsRunning)
                {
                    _timer.Start();
                }
            }
        }

        /// <summary>
        /// Each tick runs on _taskFactory and checks, in order, ended cooldowns, expired inbox
        /// offers, and then either expiry of the active offer or, when there is none, a validated
        /// offer waiting for activation. Exceptions are sent to analytics so a failing tick does
        /// not escape the timer.
        /// </summary>
        private async Task TimerElapsed()
        {
            try
            {
                await Pulse.SwitchContext.To(_taskFactory, TaskCreationOptions.DenyChildAttach);

                var timeNow = DateTime.Now;
                await CheckCooldownIsOver(timeNow);

                if(_inboxActiveOffers.Count > 0)
                    CheckInboxActiveOfferTimer(timeNow);
                if (ActiveOffer != null)
                    CheckActiveOfferTimer(timeNow);
                else if (ValidatedOffer != null)
                    TryActivateValidatedOffer();

            }
            catch (Exception ex)
            {
                _analytics.LogException(ex);
            }
        }

        /// <summary>
        /// Iterates a copy because RemoveCooldown, called inside the loop, removes entries from
        /// _cooldownStarts. For each ended cooldown that belongs to the active offer, the offer is
        /// revalidated with the server without displaying it. On failure the active offer, its
        /// cooldown and its stored start are dropped; on success OfferCooldownEnded is raised.
        /// </summary>
        private async Task CheckCooldownIsOver(DateTime timeNow)
        {
            var clonedDictionary = new Dictionary<string, Cooldown>(_cooldownStarts);
            foreach (var cooldownStart in clonedDictionary)
            {
                var personalOfferId = cooldownStart.Key;
                CooldownLocker.Wait();
                try
                {
                    var isCooldownNotStarted = IsCooldownNotStarted(personalOfferId, timeNow);
                    if (isCooldownNotStarted)
                    {
                        // Offers no longer in the typed list of the current response, or filtered
                        // out by the open-games check, are left with their cooldown untouched.
                        var personalOffer = GetTypedPersonalOfferById(personalOfferId)?.PersonalOffer;
                        if (personalOffer == null)
                        {
                            continue;
                        }

                        if (ActiveOffer?.PersonalOffer?.Id == personalOffer.Id)
                        {
                            // Offers with neither duration nor cooldown stay active indefinitely,
                            // so they are not revalidated here.
                            if (personalOffer.CooldownInSeconds == 0 && personalOffer.DurationInSeconds == 0)
                            {
                                continue;
                            }

                            // With no cooldown, OfferFinished is raised before revalidation
                            // starts.
                            if (ActiveOffer.PersonalOffer.CooldownInSeconds == 0)
                            {
                                OnOfferFinished(ActiveOffer);
                            }

                            Log.Info($"Enter in validating Personal Offer Id = {personalOfferId}");
                            // ignoreSuspendedState is true and needDisplayOffer false, so a
                            // passing offer is made active again without showing a popup; the
                            // server response is stored through Refresh unless the manager stopped
                            // meanwhile.
                            await ValidateAndTryActivate(personalOffer, personalOffer.TriggerType, true, null, false);
                            Log.Info($"ValidationPassed = {PersonalOffersResponse?.ValidationPassed}");
                            // Reads the response that ValidateAndTryActivate stored through
                            // Refresh; a missing response is treated as failed validation.
                            if (PersonalOffersResponse == null || !PersonalOffersResponse.ValidationPassed.GetValueOrDefault())
                            {
                                ActiveOffer = null;
                                RemoveCooldown(personalOfferId);

                                if (_activeOfferSection.KeyExists(personalOfferId))
                                {
                                    _activeOfferSection.DeleteKey(personalOfferId);
                                }
                            }
                            else
                            {
                                OfferCooldownEnded(personalOffer);
                            }
                        }

                        // Offers carrying the inbox trigger are reported as out of cooldown
                        // regardless of whether they are the active offer.
                        if (PersonalOfferHasTrigger(personalOffer, "on_inbox"))
                        {
                            OfferCooldownEnded(personalOffer);
                        }
                    }
                }
                finally
                {
                    CooldownLocker.Release();
                }
            }
        }

        /// <summary>
        /// Validates an inbox offer with the server; when the result is not empty but the stored
        /// response reports failed validation, the offer is removed from the running inbox list and
        /// its cooldown is deleted from memory and storage.
        /// </summary>
        public async Task<PoTriggerResult> ValidateInboxOffer(PersonalOfferDTO personalOffer, string trigger)
        {
            var result = await ValidateAndTryActivateInboxOffer(personalOffer, trigger);

            if (!result.IsEmpty && !PersonalOffersResponse.ValidationPassed.GetValueOrDefault())
            {
                _inboxActiveOffers.RemoveAll(p => p.PersonalOffer?.Id == personalOffer.Id);
                RemoveCooldown(personalOffer.Id.ToString());
            }

            return result;
        }

        private void RemoveCooldown(string personalOfferId)
        {
            Log.Info($"RemoveCooldown {personalOfferId} id");
            if (_cooldownStarts.ContainsKey(personalOfferId))
            {
                _cooldownStarts.Remove(personalOfferId);
            }

            if (_cooldownSection.KeyExists(personalOfferId))
            {
                _cooldownSection.DeleteKey(personalOfferId);
            }
        }

        /// <summary>
        /// Matches the main trigger string directly; extra trigger params are matched by the name
        /// of the TriggerType their action type converts to, unlike GetPersonalOffers(string),
        /// which compares the raw action type.
        /// </summary>
        public bool PersonalOfferHasTrigger(PersonalOfferDTO personalOffer, string trigger)
        {
            if (personalOffer.TriggerType == trigger) return true;

            if (personalOffer.TriggerExtraParams == null)
                return false;

            return personalOffer.TriggerExtraParams.Any(
                p => Offer.ToTriggerEnum(p.ActionType).ToString() == trigger);
        }

        /// <summary>
        /// Looks for the offer as the active offer first, then among running inbox offers, and
        /// returns start plus duration minus now. Example: a 600 second offer started 100 seconds
        /// ago returns 500 seconds; after expiry the value turns negative.
        /// </summary>
        public TimeSpan? GetLeftDurationPersonalOffer(PersonalOfferDTO personalOffer)
        {
            if (personalOffer == null) return null;

            Offer potentialActiveOffer = ActiveOffer?.PersonalOffer?.Id == personalOffer.Id
                ? ActiveOffer
                : _inboxActiveOffers.FirstOrDefault(p => p.PersonalOffer?.Id == personalOffer.Id);

            if (potentialActiveOffer == null) return null;

            return potentialActiveOffer.StartTime.AddSeconds(potentialActiveOffer.PersonalOffer.DurationInSeconds) - DateTime.Now;
        }

        /// <summary>
        /// A null list gives an empty list; otherwise offers with an already unlocked open-games
        /// machine, or HRR-access offers while the room is available, are removed.
        /// </summary>
        public List<PersonalOfferDTO> FilterPersonalOffers(List<PersonalOfferDTO> personalOffers)
        {
            if (personalOffers == null)
            {
                return new List<PersonalOfferDTO>();
            }

            return FilterPersonalOffersByConditions(personalOffers);
        }

        /// <summary>
        /// Callers pass now plus the cooldown, so the stored start moves into the future. Example:
        /// cooldown 300 stores a start 300 seconds ahead, and IsActiveOfferActivated stays false
        /// until then. ActiveOffer is then recomputed from storage, which may choose another stored
        /// offer.
        /// </summary>
        private void ReactivateOffer(DateTime timeNow)
        {
            ClearActivationQueue();
            var newOffer = new Offer(ActiveOffer.PersonalOffer, ActiveOffer.ServerTrigger, timeNow);
            _activeOfferSection.Set(ActiveOffer.PersonalOffer.Id.ToString(), OfferToString(newOffer));

            ActiveOffer = FindActiveOffer();
        }

        /// <summary>
        /// The nullable comparison is false when the offer is missing, so such an offer never
        /// expires here. A zero-duration offer finishes on the first tick at or after its start and
        /// is not reactivated. Example: a 1800 second offer started 1800 seconds ago is finished,
        /// put on cooldown and rescheduled to start after the cooldown.
        /// </summary>
        private void CheckActiveOfferTimer(DateTime timeNow)
        {
            if (Stopped)
            {
                return;
            }

            var activeOffer = ActiveOffer;
            if (activeOffer != null)
            {
                var diff = (timeNow - activeOffer.StartTime).TotalSeconds;
                if (diff >= activeOffer.PersonalOffer?.DurationInSeconds)
                {
                    FinishActiveOffer(activeOffer, timeNow);
                    if (activeOffer.PersonalOffer.DurationInSeconds > 0)
                    {
                        ReactivateOffer(timeNow.AddSeconds(activeOffer.PersonalOffer.CooldownInSeconds));
                    }
                }
            }
        }

        /// <summary>
        /// Expired offers are collected first because AcceptOffer removes them from
        /// _inboxActiveOffers, which cannot change while it is being enumerated.
        /// </summary>
        private void CheckInboxActiveOfferTimer(DateTime timeNow)
        {
            if (Stopped)
            {
                return;
            }

            var offerToDelete = new List<Offer>();
            foreach (var offer in _inboxActiveOffers)
            {
                if ((timeNow - offer.StartTime).TotalSeconds >= offer.PersonalOffer.DurationInSeconds)
                {
                    offerToDelete.Add(offer);
                }
            }

            foreach (var offer in offerToDelete)
            {
                AcceptOffer(offer);
            }
        }

        /// <summary>
        /// Raises OfferFinished for each running inbox offer and empties the list; persisted inbox
        /// start times are left in place.
        /// </summary>
        private void StopInboxActiveOffer()
        {
            if (_inboxActiveOffers.Count > 0)
            {
                foreach (var offer in _inboxActiveOffers)
                {
                    OnOfferFinished(offer);
                }
                _inboxActiveOffers.Clear();
            }
        }

        /// <summary>
        /// ActiveOffer is cleared before OfferFinished is raised, so handlers already see no active
        /// offer.
        /// </summary>
        private void StopActiveOffer()
        {
            var activeOffer = ActiveOffer;
            if (ActiveOffer != null)
            {
                ActiveOffer = null;
            }

            if (activeOffer != null)
            {
                OnOfferFinished(activeOffer);
            }
        }

        /// <summary>
        /// A cooldown is started for offerToFinish even when it is not the active offer. The active
        /// offer is cleared, with its stored start deleted, only when its open-games slot is
        /// already unlocked or it grants HRR access while the room is available. Otherwise it stays
        /// set so callers can reschedule it. OfferFinished is raised whenever the ids match.
        /// </summary>
        private void FinishActiveOffer(Offer offerToFinish, DateTime timeNow)
        {
            var activeOffer = ActiveOffer;
            ActivateCooldown(offerToFinish, timeNow);
            if (activeOffer != null)
            {
                if (offerToFinish == null || offerToFinish.PersonalOffer.Id != activeOffer.PersonalOffer.Id)
                {
                    return;
                }

                if (HasOpenGamesItemWithAlreadyAvailableSlot(activeOffer.PersonalOffer) 
                    || !IsNotHighRollerRoom(activeOffer.PersonalOffer))
                {
                    ActiveOffer = null;

                    if (_activeOfferSection.KeyExists(activeOffer.PersonalOffer.Id.ToString()))
                    {
                        _activeOfferSection.DeleteKey(activeOffer.PersonalOffer.Id.ToString());
                    }

                    ActiveOfferNullified?.Invoke();
                }

                OnOfferFinished(activeOffer);
            }
        }

        /// <summary>
        /// Counts the trigger unless a counter is supplied, then aborts if any offer for the
        /// trigger is on cooldown. Zero-duration offers are tried first and win if one is
        /// displayed. Offers with a duration are considered when no duration offer is active and
        /// one exists, or when the trigger outranks the active offer's trigger. showAllOffers
        /// applies only to the zero-duration pass.
        /// </summary>
        public async Task<PoTriggerResult> LogTrigger(TriggerType trigger, IOperationContext context, bool ignoreSuspendedState = false, TriggerCounter externalTriggerCounter = null, IDictionary<string, object> triggerParams = null, bool showAllOffers = false)
        {
            Log.Info($"PO trigger {trigger}");

            if (context == null) { throw new ArgumentNullException(nameof(context)); }

            var triggerCounter = externalTriggerCounter;
            if (triggerCounter == null)
            {
                triggerCounter = _triggerCounters.Increment(trigger);
            }

            List<PersonalOfferDTO> offers = GetPersonalOffers(trigger);
            if (offers.Any(p => IsCooldownActive(p.Id.ToString(), DateTime.Now)))
            {
                return PoTriggerResult.Empty;
            }

            PoTriggerResult res = await CheckMomentalOffers(trigger, triggerCounter, ignoreSuspendedState, context, triggerParams, showAllOffers).ConfigureAwait(false);
            if (res.DisplayedOffer != null)
            {
                return res;
            }

            var activeOfferPar = ActiveOffer;
            var poWithoutDuration = (activeOfferPar?.PersonalOffer == null || activeOfferPar.PersonalOffer.DurationInSeconds == 0) &&
                                    offers.Any(p => p.DurationInSeconds > 0);

            if (!poWithoutDuration && !HasHigherShowingPriority(Offer.ToServerTrigger(trigger), activeOfferPar))
            {
                return PoTriggerResult.Empty;
            }

            // If nothing was activated, the list is read again and retried once, since validation
            // may have replaced the response through Refresh.
            res = await TryActivateOfferFromList(offers, triggerCounter, trigger, triggerParams, ignoreSuspendedState, context, false).ConfigureAwait(false);
            if (res.IsEmpty)
            {
                offers = GetPersonalOffers(trigger);
                return await TryActivateOfferFromList(offers, triggerCounter, trigger, triggerParams, ignoreSuspendedState, context, false).ConfigureAwait(false);
            }
            return res;
        }

        /// <summary>
        /// Without showAllOffers, the first offer passing its trigger conditions is activated and
        /// its result returned, even if empty or queued. With showAllOffers, every passing offer is
        /// activated in turn, stopping at the last index or at a purchase. If the trailing offers
        /// fail their conditions, the loop ends and returns an empty result.
        /// </summary>
        private async Task<PoTriggerResult> TryActivateOfferFromList(List<PersonalOfferDTO> offers, TriggerCounter triggerCounter, TriggerType trigger, IDictionary<string, object> triggerParam, bool ignoreSuspendedState, IOperationContext context, bool showAllOffers = false)
        {
            if (offers.Count == 0)
            {
                return PoTriggerResult.Empty;
            }

            for (int i = 0; i < offers.Count; i++)
            {
                if (!CheckTriggerConditions(offers[i], triggerCounter, Offer.ToServerTrigger(trigger), triggerParam))
                {
                    continue;
                }
                var result = await ActivateOffer(offers[i], Offer.ToServerTrigger(trigger), ignoreSuspendedState, context).ConfigureAwait(false);
                if (!showAllOffers)
                {
                    return result;
                }
                if (i >= (offers.Count - 1) || result.PurchasedOption != null)
                {
                    return result;
                }
            }

            return PoTriggerResult.Empty;
        }
        /// <summary>
        /// Zero-duration offers matching the trigger, which show once and do not occupy the
        /// active-offer slot.
        /// </summary>
        private Task<PoTriggerResult> CheckMomentalOffers(TriggerType trigger, TriggerCounter triggerCounter, bool ignoreSuspendedState, IOperationContext context, IDictionary<string, object> triggerParams = null, bool showAllOffers = false)
        {
            var offers = GetPersonalOffers(trigger).Where(o => o.DurationInSeconds == 0).ToList();
            return TryActivateOfferFromList(offers, triggerCounter, trigger, triggerParams, ignoreSuspendedState, context, showAllOffers);
        }

        /// <summary>
        /// Reads the counters without incrementing them. An offer with a duration is rejected while
        /// a duration offer of equal or higher priority is active, or while its own cooldown runs.
        /// Activation ignores the suspended state.
        /// </summary>
        public async Task<PoTriggerResult> ActivateOfferById(string id, string trigger, IOperationContext context, bool needDisplayOffer, IDictionary<string, object> triggerParams = null)
        {
            PersonalOfferDTO offer = GetPersonalOffer(id);
            if (offer != null)
            {
                var triggerCounter = _triggerCounters.Get(Offer.ToTriggerEnum(offer.TriggerType));

                if (!CheckTriggerConditions(offer, triggerCounter, offer.TriggerType, triggerParams))
                {
                    return PoTriggerResult.Empty;
                }

                if (offer.DurationInSeconds != 0)
                {
                    var activeOfferPar = ActiveOffer;
                    var activeOfferHasDuration = activeOfferPar?.PersonalOffer != null &&
                                                 activeOfferPar.PersonalOffer.DurationInSeconds > 0;

                    if (!(!activeOfferHasDuration || HasHigherShowingPriority(offer.TriggerType, activeOfferPar)) || IsCooldownActive(offer.Id.ToString(), DateTime.Now))
                    {
                        return PoTriggerResult.Empty;
                    }
                }

                return await ActivateOffer(offer, trigger, true, context, needDisplayOffer).ConfigureAwait(false);
            }

            return PoTriggerResult.Empty;
        }

        /// <summary>
        /// No active offer always allows the new one. Example: active from on_close_payment_page
        /// (2), new from back_to_lobby (1): 1 &lt; 2, so true. Equal priorities, such as on_login
        /// against personal_offer, give false.
        /// </summary>
        public bool HasHigherShowingPriority(string newOfferTrigger, Offer activeOffer)
        {
            if (activeOffer == null) return true;

            var newOfferPriority = int.MaxValue;
            if (_priorityDictionary.ContainsKey(newOfferTrigger))
            {
                newOfferPriority = _priorityDictionary[newOfferTrigger];
            }

            var activeOfferPriority = int.MaxValue;
            if (_priorityDictionary.ContainsKey(activeOffer.ServerTrigger))
            {
                activeOfferPriority = _priorityDictionary[activeOffer.ServerTrigger];
            }

            return newOfferPriority < activeOfferPriority;
        }

        /// <summary>
        /// Converts the server sub-type to a TriggerType and runs the full trigger path, bypassing
        /// suspension.
        /// </summary>
        public async Task<PoTriggerResult> ActivateOfferByTrigger(string subType, IOperationContext context)
        {
            return await LogTrigger(Offer.ToTriggerEnum(subType), context, true).ConfigureAwait(false);
        }

        /// <summary>
        /// Collects the running or restorable inbox offer for each offer matching the trigger;
        /// offers with none are left out.
        /// </summary>
        public List<Offer> GetActiveInboxOfferCollectionByTrigger(TriggerType trigger)
        {
            var personalOfferDtoCollection = GetPersonalOffers(trigger);
            var result = new List<Offer>();

            foreach (var personalOffer in personalOfferDtoCollection)
            {
                var offer = GetActiveInboxOfferByTrigger(personalOffer, Offer.ToServerTrigger(trigger));
                if (offer != null)
                {
                    result.Add(offer);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the running inbox offer for this id if one exists. Otherwise it restores one
        /// from the persisted start time, adding it to the running list, when start plus duration
        /// is still ahead. Example: a stored start 100 seconds ago with duration 600 is restored;
        /// one 700 seconds ago is not. Offers absent from the current typed list always give null.
        /// </summary>
        public Offer GetActiveInboxOfferByTrigger(PersonalOfferDTO personalOffer, string serverTrigger)
        {
            var validatedOffer = TryGetValidatedOffer(personalOffer.Id.ToString(), null);

            if (validatedOffer != null)
            {
                var offer = _inboxActiveOffers.FirstOrDefault(o => o.PersonalOffer.Id == validatedOffer.Id);
                if (offer != null)
                {
                    return offer;
                }

                using (var editor = _inboxActiveOfferSection.GetEditor())
                {
                    foreach (var id in editor.ListKeys())
                    {
                        if (id != personalOffer.Id.ToString()) continue;

                        var offerDateStr = editor.GetSafe(id, "");
                            
                        if (string.IsNullOrWhiteSpace(offerDateStr))
                        {
                            continue;
                        }

                        var offerDateStrTrigger = offerDateStr.Split('|');

                        var offerStartTime = ParseSectionDate(offerDateStrTrigger[0]);
                        if (offerStartTime == null)
                        {
                            continue;
                        }

                        if (offerStartTime.Value.AddSeconds(personalOffer.DurationInSeconds) > DateTime.Now)
                        {
                            var newOffer = new Offer(personalOffer, serverTrigger, offerStartTime.Value);
                            _inboxActiveOffers.Add(newOffer);

                            return newOffer;
                        }
                    }
                }
            }

            return null;
        }

        public List<PersonalOfferDTO> GetByTriggers(params TriggerType[] triggers)
        {
            return triggers.SelectMany(GetPersonalOffers).ToList();
        }

        /// <summary>
        /// With no counter supplied, current counts plus one are used, evaluating as if the trigger
        /// fired once more: a session count of 4 is checked as 5. Conditions are chosen by the
        /// offer's own TriggerType, not by the trigger argument, which only selects the counter.
        /// </summary>
        public bool CheckTriggerConditions(PersonalOfferDTO personalOffer, TriggerCounter externalTriggerCounter, TriggerType trigger, IDictionary<string, object> triggerParam)
        {
            if (personalOffer != null)
            {
                var triggerCounter = externalTriggerCounter;

                if (triggerCounter == null)
                {
                    var counter = _triggerCounters.Get(trigger);
                    triggerCounter = new TriggerCounter(counter.PerSession + 1, counter.PerUser + 1);
                }

                return CheckTriggerConditions(personalOffer, triggerCounter, personalOffer.TriggerType, triggerParam);
            }

            return false;
        }

        /// <summary>
        /// Zero-duration offers count as activated at any time; others only in the half-open window
        /// from start to start plus duration. A start moved into the future by ReactivateOffer
        /// makes this false until that time.
        /// </summary>
        public bool IsActiveOfferActivated(DateTime timeNow)
        {
            return ActiveOffer != null &&
                   (ActiveOffer.PersonalOffer?.DurationInSeconds == 0 ||
                    (timeNow >= ActiveOffer.StartTime &&
                     (timeNow - ActiveOffer.StartTime).TotalSeconds < ActiveOffer.PersonalOffer?.DurationInSeconds));
        }

        /// <summary>
        /// Tries each matching offer in list order, awaiting each server call before the next, and
        /// leaves out offers that returned null.
        /// </summary>
        public async Task<List<PoTriggerResult>> ActivateInboxOfferCollectionByTrigger(TriggerType trigger, IDictionary<string, object> triggerParam = null)
        {
            var resultCollection = new List<PoTriggerResult>();
            var offers = GetPersonalOffers(trigger);
            foreach (var offer in offers)
            {
                var offerResult = await ActivateInboxOfferById(offer.Id.ToString(), Offer.ToServerTrigger(trigger), triggerParam);
                if (offerResult != null)
                {
                    resultCollection.Add(offerResult);
                }
            }
            return resultCollection;
        }

        /// <summary>
        /// Returns null, not an empty result, when the offer is unknown, fails its trigger
        /// conditions or is on cooldown. An inbox offer still running is returned directly without
        /// any server call.
        /// </summary>
        public async Task<PoTriggerResult> ActivateInboxOfferById(string personalOfferId, string trigger, IDictionary<string, object> triggerParam = null)
        {
            PersonalOfferDTO offer = GetPersonalOffers().FirstOrDefault(p => p.Id.ToString() == personalOfferId);
            if (offer == null)
            {
                Log.Error("ActivateInboxOfferById: offer == null, personalOfferId = " + personalOfferId);
                return null;
            }

            Offer activeOffer = GetActiveInboxOfferByTrigger(offer, trigger);
            if (activeOffer != null)
            {
                return new PoTriggerResult
                {
                    DisplayedOffer = activeOffer,
                };
            }

            var triggerCounter = _triggerCounters.Get(Offer.ToTriggerEnum(offer.TriggerType));

            if (!CheckTriggerConditions(offer, triggerCounter, offer.TriggerType, triggerParam))
            {
                return null;
            }

            if (IsCooldownActive(offer.Id.ToString(), DateTime.Now))
            {
                return null;
            }

            var activatedInboxOffer = await ValidateAndTryActivateInboxOffer(offer, trigger).ConfigureAwait(false);

            return activatedInboxOffer;
        }

        /// <summary>
        /// Zero-duration offers only register an impression and are reported as displayed whenever
        /// the server answers, whatever the validation flag. Offers with a duration are tracked as
        /// inbox offers, and on passing validation the server's copy is started, persisted and put
        /// on cooldown after its duration. The server response is stored through Refresh unless
        /// stopped.
        /// </summary>
        private async Task<PoTriggerResult> ValidateAndTryActivateInboxOffer(PersonalOfferDTO personalOffer, string trigger)
        {
            var result = PoTriggerResult.Empty;
            try
            {
                // Makes concurrent ActivateOffer calls queue instead of validating in parallel;
                // reset in finally even on early return or exception.
                _activating = true;

                if (personalOffer.DurationInSeconds == 0)
                {
                    if (Stopped)
                    {
                        return PoTriggerResult.Empty;
                    }

                    PersonalOfferResponse response = await _paymentPageService.AddImpressionToPersonalOffer(personalOffer, trigger).ConfigureAwait(false);
                    if (response != null)
                    {
                        result.DisplayedOffer = new Offer(personalOffer, trigger, DateTime.Now);

                        if (!Stopped)
                        {
                            await Refresh(response).ConfigureAwait(false);
                        }
                    }
                }
                else
                {
                    PersonalOfferResponse response = await _paymentPageService.TrackPersonalOfferSafe(personalOffer, trigger, PersonalOfferType.Inbox).ConfigureAwait(false);
                    if (response != null)
                    {
                        if (response.ValidationPassed.GetValueOrDefault())
                        {
                            var typedOffer = GetTypedPersonalOfferById(personalOffer.Id, response.TypedPersonalOffers);
                            if (typedOffer?.PersonalOffer != null)
                            {
                                personalOffer = typedOffer.PersonalOffer;
                            }
                            if (personalOffer == null)
                            {
                                Log.Error("Personal offer validation passed = true, but validated offer is null");
                                return PoTriggerResult.Empty;
                            }

                            if (Stopped)
                            {
                                return PoTriggerResult.Empty;
                            }

                            var activationTime = DateTime.Now;
                            var offer = new Offer(personalOffer, trigger, activationTime);

                            result.DisplayedOffer = offer;
                            _inboxActiveOfferSection.Set(personalOffer.Id.ToString(), OfferToString(offer));
                            _inboxActiveOffers.RemoveAll(p => p.PersonalOffer?.Id == personalOffer.Id);
                            _inboxActiveOffers.Add(offer);

                            // The cooldown starts when the offer ends. Example: duration 3600 and
                            // cooldown 600 gives a cooldown start 3600 seconds ahead;
                            // IsCooldownActive then sees a negative elapsed time, so the offer
                            // cannot be re-triggered while it runs.
                            ActivateCooldown(offer, activationTime.AddSeconds(personalOffer.DurationInSeconds));
                        }

                        if (!Stopped)
                        {
                            await Refresh(response).ConfigureAwait(false);
                        }
                    }
                }
            }
            finally
            {
                _activating = false;
            }

            return result;
        }

        /// <summary>
        /// Counts a trigger without trying to activate any offer.
        /// </summary>
        public void IncrementTrigger(TriggerType triggerType)
        {
            _triggerCounters.Increment(triggerType);
        }

        private bool EachOrListPerUser(PersonalOfferDTO personalOffer, TriggerCounter counter, string trigger, IDictionary<string, object> triggerParams)
        {           
            return EachOrListValue(personalOffer, counter.PerUser, trigger, triggerParams);
        }

        private bool EachOrListPerSession(PersonalOfferDTO personalOffer, TriggerCounter counter, string trigger, IDictionary<string, object> triggerParams)
        {
            return EachOrListValue(personalOffer, counter.PerSession, trigger, triggerParams);
        }

        /// <summary>
        /// Passes if any of three offer parameter kinds for the trigger matches the value. "each"
        /// passes when the value is a multiple of a non-zero entry. "list" passes when a JSON
        /// integer array contains it, and malformed arrays are skipped. "ends_with" passes on a
        /// matching last decimal digit. Example: value 20 passes with each [5], list "[1,3,20]" or
        /// ends_with [0]; with no parameters nothing passes.
        /// </summary>
        private static bool EachOrListValue(PersonalOfferDTO personalOffer, int val, string trigger, IDictionary<string, object> triggerParams)
        {
            if (personalOffer.TryGetParamList(trigger, ParamKeys.Each, out List<int> intListParams))
            {
                foreach (var each in intListParams)
                {
                    if (each != 0 && val % each == 0)
                    {
                        return true;
                    }
                }
            }

            if (personalOffer.TryGetParamList(trigger, ParamKeys.List, out List<string> stringListParams))
            {
                foreach (var list in stringListParams)
                {
                    try
                    {
                        var listOfInts = (new JsonSerializer()).Deserialize<List<int>>(list);
                        if (listOfInts != null && listOfInts.Contains(val))
                        {
                            return true;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            if (personalOffer.TryGetParamList(trigger, ParamKeys.EndWith, out List<int> intDigitList))
            {
                int lastDigit = val % 10;

                foreach (var val2 in intDigitList)
                {
                    if (lastDigit == val2)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the levelNumber trigger parameter when present and numeric, otherwise the loaded
        /// user's level, and applies the same each/list/ends_with rules to it.
        /// </summary>
        private bool CheckLevelUpCondition(PersonalOfferDTO personalOffer, TriggerCounter counter, string trigger, IDictionary<string, object> triggerParams)
        {
            int val;
            if (triggerParams != null && triggerParams.TryGetValue("levelNumber", out var levelParam) && int.TryParse(levelParam.ToString(), out var lvlNumber))
            {
                val = lvlNumber;
            }
            else
            {
                val = _userInfoHolder.User.Level;
            }

            return EachOrListValue(personalOffer, val, trigger, triggerParams);
        }

        /// <summary>
        /// Triggers without a registered condition always pass.
        /// </summary>
        private bool CheckTriggerConditions(PersonalOfferDTO personalOffer, TriggerCounter triggerCounter, string trigger, IDictionary<string, object> triggerParams)
        {
            if (_triggerConditions.TryGetValue(Offer.ToTriggerEnum(trigger), out TriggerCondition condition))
            {
                return condition(personalOffer, triggerCounter, trigger, triggerParams);
            }
            return true;
        }

        /// <summary>
        /// Requires a context despite the optional parameter and checks the queue while ignoring
        /// the suspended state.
        /// </summary>
        public Task<PoTriggerResult> CheckOffersForActivation(IOperationContext context = null)
        {
            if (context == null) { throw new ArgumentNullException(nameof(context)); }

            return CheckActivationQueue(true, context);
        }

        /// <summary>
        /// Activates and shows the offer held in ValidatedOffer, then clears it only after the
        /// display operation has been started and its result collected.
        /// </summary>
        private async Task<PoTriggerResult> TryActivateValidatedOffer(bool ignoreSuspendedState = false, IOperationContext context = null)
        {
            if (Stopped)
            {
                return PoTriggerResult.Empty;
            }

            if (ignoreSuspendedState || !Suspended)
            {
                var offer = ActivateInternal(ValidatedOffer, ValidatedOfferTrigger, DateTime.Now);
                var res = await OnOfferReceived(offer, context).ConfigureAwait(false);

                ValidatedOffer = null;
                ValidatedOfferTrigger = null;
                return res;
            }

            return PoTriggerResult.Empty;
        }

        /// <summary>
        /// The piggy bank checker is resolved lazily on first use and can veto any non-empty
        /// trigger. When suspended (and not ignoring that) or while another validation runs, the
        /// offer is pushed onto the activation stack and the result is marked Queued.
        /// </summary>
        private async Task<PoTriggerResult> ActivateOffer(PersonalOfferDTO personalOffer, string trigger, bool ignoreSuspendedState = false, IOperationContext context = null, bool needDisplayOffer = true)
        {
            _piggyBankTriggerChecker = _piggyBankTriggerChecker ?? _lifetimeScope.Resolve<IPiggyBankTriggerChecker>();
            if (!string.IsNullOrEmpty(trigger) && !_piggyBankTriggerChecker.CanShowPersonalOfferPopup(trigger))
                return PoTriggerResult.Empty;

            if ((ignoreSuspendedState || !Suspended) && !_activating)
            {
                return await ValidateAndTryActivate(personalOffer, trigger, ignoreSuspendedState, context, needDisplayOffer).ConfigureAwait(false);
            }

            QueueForActivation(personalOffer, trigger);
            return new PoTriggerResult {Queued = true};
        }

        /// <summary>
        /// Resource checks run before _activating is set, so a missing scene or undownloaded icon
        /// resources return an empty result without a server call; an icon creator answering null
        /// counts as downloaded. After passing validation, the server's copy is activated and
        /// shown, or, if suspension began meanwhile, held as ValidatedOffer. The response is stored
        /// unless the manager stopped or a purchase finished.
        /// </summary>
        private async Task<PoTriggerResult> ValidateAndTryActivate(PersonalOfferDTO personalOffer, string trigger, bool ignoreSuspendedState, IOperationContext context = null, bool needDisplayOffer = true)
        {
            var result = PoTriggerResult.Empty;
            try
            {
                if (!await CheckSceneForExtra(personalOffer).ConfigureAwait(false))
                {
                    _personaOffersClientEvents.TrackNotLoaded(personalOffer, trigger);
                    return result;
                }

                var isNotDownloadedNecessaryResources = ExtraPurchaseIconCreators.Any(p => !(p.IsDownloaded(personalOffer.PaymentOptions) ?? true));
                if (isNotDownloadedNecessaryResources)
                    return result;

                _activating = true;

                PersonalOfferResponse response = await _paymentPageService.TrackPersonalOfferSafe(personalOffer, trigger, PersonalOfferType.Default).ConfigureAwait(false);
                if (response != null)
                {
                    if (response.ValidationPassed.GetValueOrDefault())
                    {
                        var typedOffer = GetTypedPersonalOfferById(personalOffer.Id, response.TypedPersonalOffers);
                        if(typedOffer?.PersonalOffer != null)
                        {
                            personalOffer = typedOffer.PersonalOffer;
                        }
                        if (personalOffer == null)
                        {
                            Log.Error("Personal offer validation passed = true, but validated offer is null");
                            return PoTriggerResult.Empty;
                        }

                        if (Stopped)
                        {
                            return PoTriggerResult.Empty;
                        }

                        if (ignoreSuspendedState || !Suspended)
                        {
                            var offer = ActivateInternal(personalOffer, trigger, DateTime.Now, response);
                            result = await OnOfferReceived(offer, context, needDisplayOffer).ConfigureAwait(false);
                        }
                        else
                        {
                            ValidatedOffer = personalOffer;
                            ValidatedOfferTrigger = trigger;
                        }
                    }

                    if (!Stopped && result.FinishedPurchase == null)
                    {
                        await Refresh(response).ConfigureAwait(false);
                    }
                }
            }
            finally
            {
                _activating = false;
            }

            return result;
        }

        /// <summary>
        /// A single offer needs a scene check only when its option has extra items, after
        /// downloading its resources. For several options with extras, resources are downloaded,
        /// and the MultiOptionWithoutScroll display needs the whole offer loaded. Other displays
        /// check each option with extras by index and fail on the first one not ready.
        /// </summary>
        private async Task<bool> CheckSceneForExtra(PersonalOfferDTO personalOffer)
        {
            if (IsSingleOffer(personalOffer))
            {
                if (HasExtraItems(personalOffer.PaymentOption))
                {
                    await DownloadOfferResourceIfNeeded(personalOffer).ConfigureAwait(false);
                    return _personalOfferResourceLoader.CheckOfferScene(personalOffer);
                }

                return true;
            }

            if (personalOffer.PaymentOptions.Any(HasExtraItems))
            {
                await DownloadOfferResourceIfNeeded(personalOffer).ConfigureAwait(false);
                if (personalOffer.DisplayType == DisplayType.MultiOptionWithoutScroll.GetDescription())
                {
                    return _personalOfferResourceLoader.IsLoaded(personalOffer);
                }
            }

            for (int i = 0; i < personalOffer.PaymentOptions.Count; ++i)
            {
                if (HasExtraItems(personalOffer.PaymentOptions[i]))
                {
                    if (!_personalOfferResourceLoader.CheckMultiPersonalOfferItem(personalOffer, i))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The id is recorded only after the download completes, so a failed download is attempted
        /// again on the next call.
        /// </summary>
        private async Task DownloadOfferResourceIfNeeded(PersonalOfferDTO personalOffer)
        {
            if (!_downloadedOffers.Contains(personalOffer.Id))
            {
                await _personalOfferResourceLoader.DownloadResource(personalOffer).ConfigureAwait(false);
                _downloadedOffers.Add(personalOffer.Id);
            }
        }

        /// <summary>
        /// A null options list counts as single, and such offers are read through PaymentOption
        /// instead.
        /// </summary>
        public static bool IsSingleOffer(PersonalOfferDTO personalOffer)
        {
            return personalOffer.PaymentOptions == null || personalOffer.PaymentOptions.Count == 1;
        }

        public static bool HasExtraItems(PaymentOptionDTO paymentOption)
        {
            return paymentOption.Type == "coins_and_extra" &&
                   paymentOption.ExtraPurchaseItems != null && paymentOption.ExtraPurchaseItems.Count > 0;
        }

        /// <summary>
        /// The timer's running state doubles as the manager's stopped flag: InitTimer starts it,
        /// while ResetData and Dispose stop it.
        /// </summary>
        private bool Stopped
        {
            get
            {
                lock (_syncLock)
                {
                    return !_timer.IsRunning;
                }
            }
        }

        /// <summary>
        /// An offer that passed server validation while suspended, waiting for the timer or
        /// CheckActivationQueue to activate it together with its trigger.
        /// </summary>
        private PersonalOfferDTO ValidatedOffer { get; set; }
        private string ValidatedOfferTrigger { get; set; }

        /// <summary>
        /// Clears the activation queue. Unless the trigger is excluded, it stores the start time
        /// and starts a cooldown at activation plus duration. ActiveOffer is then recomputed from
        /// storage against the given response, so it may differ from the returned offer, for
        /// example when a stored duration offer outranks a new zero-duration one.
        /// </summary>
        private Offer ActivateInternal(PersonalOfferDTO personalOffer, string trigger, DateTime activationTime, PersonalOfferResponse response = null)
        {
            ClearActivationQueue();

            var activeOffer = new Offer(personalOffer, trigger, activationTime);

            if (FilterPersonalOffersByTriggers(activeOffer))
            {
                _activeOfferSection.Set(personalOffer.Id.ToString(), OfferToString(activeOffer));
                ActivateCooldown(activeOffer, activationTime.AddSeconds(personalOffer.DurationInSeconds));
            }

            ActiveOffer = FindActiveOffer(response);

            return activeOffer;
        }

        /// <summary>
        /// The stored list is reversed before a stable OrderBy, so among offers of equal priority
        /// the one listed last in the section wins. Duration offers, at priority -1, beat every
        /// zero-duration one.
        /// </summary>
        private Offer FindActiveOffer(PersonalOfferResponse response = null)
        {
            var offerCollection = FindActiveOffers(response);
            offerCollection.Reverse();

            var newOffer = offerCollection
                .Where(FilterPersonalOffersByTriggers)
                .OrderBy(GetTriggerPriority)
                .FirstOrDefault();

            return newOffer;
        }

        public bool FilterPersonalOffersByTriggers(Offer offer)
        {
            string triggerName = Offer.ToServerTrigger(offer.Trigger);
            if (_excludedTriggers.Contains(triggerName)) return false;
            return true;
        }

        /// <summary>
        /// Only zero-duration offers are tracked; returns the server's copy of the offer after
        /// passing validation, otherwise null.
        /// </summary>
        public async Task<PersonalOfferDTO> TryToTrackPersonalOfferWithoutDuration(PersonalOfferDTO offer, PersonalOfferType type)
        {
            if (offer == null || offer.DurationInSeconds != 0) return null;
            var response = await _paymentPageService.TrackPersonalOfferSafe(offer, offer.TriggerType, type).ConfigureAwait(false);
            if (response == null || !response.ValidationPassed.GetValueOrDefault()) return null;
            var typedOffer = response.TypedPersonalOffers?.FirstOrDefault(p => p.PersonalOffer?.Id == offer.Id);
            return typedOffer?.PersonalOffer;
        }

        /// <summary>
        /// Offers with a duration always rank -1. Zero-duration offers take their trigger's table
        /// priority, for example 2 for on_close_payment_page, or int.MaxValue when unlisted.
        /// </summary>
        private int GetTriggerPriority(Offer offer)
        {
            if (offer.PersonalOffer.DurationInSeconds > 0) return -1;

            string triggerName = Offer.ToServerTrigger(offer.Trigger);

            return _priorityDictionary.ContainsKey(triggerName) ? _priorityDictionary[triggerName] : int.MaxValue;
        }

        /// <summary>
        /// Each stored value has the form "start|trigger"; a missing trigger part falls back to the
        /// offer's own trigger. Entries with a blank or unparsable date, or an offer absent from
        /// the typed list, are skipped but kept. Entries that are no longer active are deleted
        /// after the scan, because keys cannot be removed while the editor lists them.
        /// </summary>
        private List<Offer> FindActiveOffers(PersonalOfferResponse response = null)
        {
            var offerCollection = new List<Offer>();
            var offerForDeleteCollection = new List<string>();

            using (var editor = _activeOfferSection.GetEditor())
            {
                foreach (var id in editor.ListKeys())
                {
                    var offerDateStr = editor.GetSafe(id, "");
                    if (string.IsNullOrWhiteSpace(offerDateStr))
                    {
                        continue;
                    }

                    var offerDateStrTrigger = offerDateStr.Split('|');

                    var offerStartTime = ParseSectionDate(offerDateStrTrigger[0]);
                    if (offerStartTime == null)
                    {
                        continue;
                    }

                    var personalOffer = TryGetValidatedOffer(id, response);
                    if (personalOffer == null)
                    {
                        continue;
                    }

                    if (IsActiveOffer(personalOffer, offerStartTime.Value))
                    {
                        var offer = new Offer(personalOffer, offerDateStrTrigger.Length > 1
                            ? offerDateStrTrigger[1]
                            : personalOffer.TriggerType, offerStartTime.Value);

                        offerCollection.Add(offer);
                    }
                    else
                    {
                        offerForDeleteCollection.Add(id);
                    }
                }

                foreach (var offerId in offerForDeleteCollection)
                {
                    editor.DeleteKey(offerId);
                }
            }

            return offerCollection;
        }

        /// <summary>
        /// Stores the start with one-second precision in the format ParseSectionDate expects,
        /// followed by "|" and the server trigger name.
        /// </summary>
        private static string OfferToString(Offer offer)
        {
            return offer.StartTime.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture) + "|" + offer.ServerTrigger;
        }

        /// <summary>
        /// The stack itself serves as the lock for every queue operation.
        /// </summary>
        private void ClearActivationQueue()
        {
            lock (_activationStack)
            {
                _activationStack.Clear();
            }
        }

        private void QueueForActivation(PersonalOfferDTO personalOffer, string trigger)
        {
            lock (_activationStack)
            {
                _activationStack.Push(new Tuple<PersonalOfferDTO, string>(personalOffer, trigger));
            }
        }

        public void SuspendOfferCreation()
        {
            Suspended = true;
        }

        /// <summary>
        /// Lifts suspension, then tries one held or queued offer while honoring the suspended
        /// state, which is now false.
        /// </summary>
        public void ResumeOfferCreation()
        {
            Suspended = false;
            CheckActivationQueue(false);
        }

        /// <summary>
        /// A held validated offer goes first when no offer is active or it has zero duration.
        /// Otherwise one item is popped, and while an offer is active only a zero-duration item may
        /// be popped. Each call activates at most one offer.
        /// </summary>
        private async Task<PoTriggerResult> CheckActivationQueue(bool ignoreSuspendedState, IOperationContext context = null)
        {
            if (ValidatedOffer != null)
            {
                if (ActiveOffer == null || ValidatedOffer.DurationInSeconds == 0)
                {
                    return await TryActivateValidatedOffer(ignoreSuspendedState, context).ConfigureAwait(false);
                }
            }

            var toActivate = GetOfferToActivate(ActiveOffer != null);
            if (toActivate != null)
            {
                return await ActivateOffer(toActivate.Item1, toActivate.Item2, ignoreSuspendedState, context).ConfigureAwait(false);
            }

            return PoTriggerResult.Empty;
        }

        /// <summary>
        /// Only the top item is inspected; a duration offer on top blocks the pop even if
        /// zero-duration items lie below it.
        /// </summary>
        private Tuple<PersonalOfferDTO, string> GetOfferToActivate(bool onlyMomental)
        {
            lock (_activationStack)
            {
                if (_activationStack.Count > 0)
                {
                    if (!onlyMomental || _activationStack.Peek().Item1.DurationInSeconds == 0)
                    {
                        return _activationStack.Pop();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Active from before the start through start plus duration inclusive. Example: duration
        /// 600 is active at 600 seconds elapsed and at -50 seconds, inactive at 601; an unknown id
        /// is never on cooldown.
        /// </summary>
        private bool IsCooldownActive(string personalOfferId, DateTime timeNow)
        {
            if (!_cooldownStarts.ContainsKey(personalOfferId))
            {
                return false;
            }

            Cooldown cooldown = _cooldownStarts[personalOfferId];
            return (timeNow - cooldown.Start).TotalSeconds <= cooldown.Duration;
        }

        /// <summary>
        /// True only once now is past the start and the elapsed time exceeds the duration. Example:
        /// duration 600 gives true at 601 seconds elapsed and false at 600 or before the start.
        /// </summary>
        private bool IsCooldownNotStarted(string personalOfferId, DateTime timeNow)
        {
            if (!_cooldownStarts.ContainsKey(personalOfferId))
            {
                return false;
            }

            Cooldown cooldown = _cooldownStarts[personalOfferId];
            return timeNow >= cooldown.Start && (timeNow - cooldown.Start).TotalSeconds > cooldown.Duration;
        }

        /// <summary>
        /// An inbox offer starts its cooldown now, loses its stored and running entries and raises
        /// OfferFinished. Any other offer is finished through FinishActiveOffer. If it is still the
        /// active offer under the same server trigger, it is rescheduled to start again after its
        /// cooldown.
        /// </summary>
        public void AcceptOffer(Offer offer)
        {
            if (offer.Trigger == TriggerType.OnInbox)
            {
                ActivateCooldown(offer, DateTime.Now);
                if (_inboxActiveOfferSection.KeyExists(offer.PersonalOffer.Id.ToString()))
                {
                    _inboxActiveOfferSection.DeleteKey(offer.PersonalOffer.Id.ToString());
                }

                if(_inboxActiveOffers.Contains(offer))
                {
                    _inboxActiveOffers.Remove(offer);
                }

                OnOfferFinished(offer);
            }
            else
            {
                var now = DateTime.Now;

                FinishActiveOffer(offer, now);
                if (ActiveOffer?.PersonalOffer != null && ActiveOffer.ServerTrigger == offer.ServerTrigger)
                {
                    ReactivateOffer(now.AddSeconds(ActiveOffer.PersonalOffer.CooldownInSeconds));
                }
            }
        }

        /// <summary>
        /// Overwrites any existing cooldown for the offer both in memory and in the section, using
        /// the offer's own cooldown length.
        /// </summary>
        private void ActivateCooldown(Offer offer, DateTime dateStart)
        {
            var cooldown = new Cooldown(dateStart, offer.PersonalOffer.CooldownInSeconds);
            var personalOfferId = offer.PersonalOffer.Id.ToString();

            _cooldownStarts[personalOfferId] = cooldown;
            _cooldownSection.Set(personalOfferId, cooldown.ToString());
        }

        /// <summary>
        /// OfferReceived is raised even when nothing is displayed. The display operation runs under
        /// the given context or the root context. A zero-duration offer starts its cooldown once
        /// the operation start returns. Purchase details are copied only if the operation already
        /// completed with a result.
        /// </summary>
        private async Task<PoTriggerResult> OnOfferReceived(Offer offer, IOperationContext context = null, bool needDisplayOffer = true)
        {
            if (OfferReceived != null)
            {
                OfferReceived(offer);
            }

            if (!needDisplayOffer)
            {
                return PoTriggerResult.Empty;
            }

            PersonalOfferContext.POInitiator = POInitiator.Popup;
            var res = new PoTriggerResult { DisplayedOffer = offer };

            LoadAndShowPersonalOfferOperation operation;
            if (context == null)
            {
                operation = await _contextHolder.RootContext.StartChildOperation<LoadAndShowPersonalOfferOperation>(offer).ConfigureAwait(false);
            }
            else
            {
                operation = await context.StartOperation<LoadAndShowPersonalOfferOperation>(offer).ConfigureAwait(false);
            }
               

            if (offer.PersonalOffer.DurationInSeconds == 0)
            {
                ActivateCooldown(offer, DateTime.Now);
            }

            if (operation.IsCompleted && operation.ResultTask.Result != null)
            {
                res.PurchasedOption = operation.ResultTask.Result.PaymentOption;
                res.FinishedPurchase = operation.ResultTask.Result.FinishedPurchase;
            }

            return res;
        }

        private void OnOfferFinished(Offer offer)
        {
            if (OfferFinished != null)
            {
                OfferFinished(offer);
            }
        }

        /// <summary>
        /// A non-numeric id gives null instead of a lookup.
        /// </summary>
        private NamedPersonalOffersDTO GetTypedPersonalOfferById(string personalOfferId)
        {
            if (int.TryParse(personalOfferId, out var id))
            {
                return GetTypedPersonalOfferById(id, null);
            }

            return null;
        }

        /// <summary>
        /// Falls back to the current response's typed list. Offers whose open-games slot is already
        /// unlocked are dropped before matching by id.
        /// </summary>
        private NamedPersonalOffersDTO GetTypedPersonalOfferById(int personalOfferId, List<NamedPersonalOffersDTO> typedOffers = null)
        {
            var collection = typedOffers ?? PersonalOffersResponse.TypedPersonalOffers;

            return collection?.Where(typedOffer => !HasOpenGamesItemWithAlreadyAvailableSlot(typedOffer.PersonalOffer)).FirstOrDefault(p => p.PersonalOffer?.Id == personalOfferId);
        }

        /// <summary>
        /// Reads the current response under _syncLock and applies the open-games and HRR filters; a
        /// missing response or list gives an empty list.
        /// </summary>
        private List<PersonalOfferDTO> GetPersonalOffers()
        {
            lock (_syncLock)
            {
                if (PersonalOffersResponse == null || PersonalOffersResponse.PersonalOffers == null)
                {
                    return new List<PersonalOfferDTO>();
                }

                return FilterPersonalOffersByConditions(PersonalOffersResponse.PersonalOffers);
            }
        }

        /// <summary>
        /// A plain open_games option carries the machine id in EndValue. A coins_and_extra option
        /// lists it in the machineId parameter of each open_games extra item, and items without it
        /// are ignored.
        /// </summary>
        private List<string> GetOpenGamesMachinesFromPaymentOption(PaymentOptionDTO po)
        {
            var res = new List<string>();
            if (po.Type == "open_games")
            {
                res.Add(po.EndValue.ToString());
            }
            else if (po.Type == "coins_and_extra" && po.ExtraPurchaseItems != null)
            {
                foreach (var item in po.ExtraPurchaseItems)
                {
                    if (item.Type == "open_games")
                    {
                        var machineId = item.TryGetExtraParam<string>("machineId", null);
                        if (machineId != null)
                        {
                            res.Add(machineId);
                        }
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Collects machine ids from the single payment option or from every option, depending on
        /// how many options the offer has.
        /// </summary>
        private List<string> GetOpenGamesMachinesFromOffer(PersonalOfferDTO offer)
        {
            if(IsSingleOffer(offer))
            {
                return GetOpenGamesMachinesFromPaymentOption(offer.PaymentOption);
            }
            else
            {
                return offer.PaymentOptions.SelectMany(po => GetOpenGamesMachinesFromPaymentOption(po)).ToList();
            }
        }

        /// <summary>
        /// An unloaded user or unknown machine counts as not available. Example: a machine from
        /// level 30 is available to a level 35 user, so offers unlocking it are filtered out.
        /// </summary>
        private bool IsSlotAvailable(string machineId)
        {
            if (_userInfoHolder.User == null)
            {
                return false;
            }

            Machine machine = _lobbyArenaHolder.GetMachineById(machineId);
            if (machine == null)
            {
                return false;
            }

            return machine.AvailableFromLevel <= _userInfoHolder.User.Level;
        }

        private List<PersonalOfferDTO> FilterPersonalOffersByConditions(List<PersonalOfferDTO> offers)
        {
            return offers.Where(
                offer => !HasOpenGamesItemWithAlreadyAvailableSlot(offer) && IsNotHighRollerRoom(offer)).ToList();
        }

        private bool HasOpenGamesItemWithAlreadyAvailableSlot(PersonalOfferDTO personalOffer)
        {
            return GetOpenGamesMachinesFromOffer(personalOffer).Any(IsSlotAvailable);
        }

        /// <summary>
        /// True when the high roller room is not available or the offer has no options list.
        /// Otherwise every option and each of its extra items must be of a type other than
        /// open_hrr_access.
        /// </summary>
        private bool IsNotHighRollerRoom(PersonalOfferDTO personalOffer)
        {
            return !(_highRollerManager.IsHighRollerRoomAvailable && personalOffer.PaymentOptions != null) || personalOffer.PaymentOptions.All(k => k.Type != "open_hrr_access" &&
               (k.ExtraPurchaseItems == null || k.ExtraPurchaseItems.All(p => p.Type != "open_hrr_access")));
        }
        /// <summary>
        /// Matches the main trigger or the raw action type of any extra trigger parameter, over the
        /// already filtered offers.
        /// </summary>
        private List<PersonalOfferDTO> GetPersonalOffers(string trigger)
        {
            return GetPersonalOffers().Where(offer => offer.TriggerType == trigger ||
            (offer.TriggerExtraParams != null && offer.TriggerExtraParams.Any(p => p.ActionType == trigger))).ToList();
        }

        private List<PersonalOfferDTO> GetPersonalOffers(TriggerType type)
        {
            return GetPersonalOffers(Offer.ToServerTrigger(type));
        }

        /// <summary>
        /// Compares ids as strings against the filtered offers, so filtered-out offers cannot be
        /// found by id.
        /// </summary>
        private PersonalOfferDTO GetPersonalOffer(string id)
        {
            return GetPersonalOffers().FirstOrDefault(offer => offer.Id.ToString() == id);
        }

        public void Dispose()
        {
            StopTimer();
        }

        private void StopTimer()
        {
            lock (_syncLock)
            {
                _timer.Stop();
            }
        }

        /// <summary>
        /// Start may lie in the future when set from an offer's end time; ToString writes the
        /// "(seconds;yyyyMMdd-HHmmss)" text that InitCooldownStarts parses back with its pattern.
        /// </summary>
        private struct Cooldown
        {
            public readonly DateTime Start;
            public readonly int Duration; // in seconds

            public Cooldown(DateTime start, int duration)
            {
                Start = start;
                Duration = duration;
            }

            public override string ToString()
            {
                return string.Format(CultureInfo.InvariantCulture, "({0};{1:yyyyMMdd-HHmmss})", Duration, Start);
            }
        }

        /// <summary>
        /// Parameter names looked up per trigger by EachOrListValue through TryGetParamList.
        /// </summary>
        private static class ParamKeys
        {
            public const string Each = "each";
            public const string List = "list";
            public const string EndWith = "ends_with";
        }

        /// <summary>
        /// Shape shared by the entries of _triggerConditions; the counter carries per-session and
        /// per-user counts for the trigger.
        /// </summary>
        private delegate bool TriggerCondition(PersonalOfferDTO personalOffer, TriggerCounter counter, string trigger, IDictionary<string, object> triggerParams);
    }
}
