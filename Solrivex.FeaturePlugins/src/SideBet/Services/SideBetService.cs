/*
 * Keeps the side-bet state fetched from the server and wraps the side-bet and payment API calls
 * used by the other side-bet classes. Refresh replaces State, which the inbox, in-app and init
 * code read together with Enabled. The constructor registers a nested slot listener with the slot
 * API watcher and Dispose removes it. In between, spin and pick results either update the matching
 * challenge's progress in place or, when they carry no progress, can trigger a new Refresh.
 * ShouldOpenSideBetFromInApp combines State, Enabled and unfinished free-spin bonuses to decide
 * whether an in-app may open the side bet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.SideBets;
using Solrivex.Network.Api.SideBets.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.SideBet.Services
{
    public class SideBetService : ISideBetService, IDisposable
    {
        #region fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SideBetService");

        private readonly SideBetsApiService _sideBetsApiService;
        private readonly PaymentApiService _paymentApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUnplayedFeaturesHolder _unplayedFeaturesHolder;

        /// <summary>
        /// Created in the constructor with a reference back to this service, so it can call the
        /// private UpdateProgress and the public Refresh.
        /// </summary>
        private readonly SideBetSlotListener _slotListener;

        #endregion

        #region properties

        /// <summary>
        /// All three must hold: the feature flag is on, the bundle is ready or marked for download,
        /// and any patch is ready. For example, flag on, bundle not ready but marked for download,
        /// and no patch gives true; the same with a patch that exists but is not ready gives false.
        /// </summary>
        public bool Enabled =>
            FeatureEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded) && ResourcePatchReady;

        /// <summary>
        /// Falls back to "FREE_SPINS" when the client property is not set.
        /// </summary>
        public string DefaultTaskType => _clientProperties.Get("sideBet.defaultTaskType", "FREE_SPINS");

        /// <summary>
        /// Null until a Refresh succeeds. A failed Refresh leaves the earlier value in place.
        /// </summary>
        public SideBetsInfoStateDto State { get; private set; }

        public bool FeatureEnabled => _clientProperties.Get("features.sideBet.enabled", false);

        public bool ResourceBundleShouldBeDownloaded =>
            _clientProperties.Get<bool>(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("SideBet"));

        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("SideBet");

        /// <summary>
        /// True when no "SideBet" patch exists, or when one exists and is ready.
        /// </summary>
        private bool ResourcePatchReady => !_featurePatchManager.HasPatch("SideBet") ||
                                           _featurePatchManager.IsPatchReady("SideBet");

        #endregion

        /// <summary>
        /// Starts with an empty handler, so ChallengeActivated.Invoke works even with no
        /// subscribers.
        /// </summary>
        public event Action ChallengeActivated = () => { };

        public Dictionary<string, List<Solrivex.Features.Common.GameIconsScroll.GameIconModel>> GameIconsModels { get; set; } = new Dictionary<string, List<Solrivex.Features.Common.GameIconsScroll.GameIconModel>>();

        #region constructor

        public SideBetService(SideBetsApiService sideBetsApiService, PaymentApiService paymentApiService,
            ISessionHolder sessionHolder, IClientProperties clientProperties,
            IDownloadableResourceManager downloadableResourceManager, IFeaturePatchManager featurePatchManager,
            ISlotApiWatcher slotApiWatcher, IUnplayedFeaturesHolder unplayedFeaturesHolder)
        {
            _sideBetsApiService = sideBetsApiService;
            _paymentApiService = paymentApiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _downloadableResourceManager = downloadableResourceManager;
            _featurePatchManager = featurePatchManager;
            _slotApiWatcher = slotApiWatcher;
            _unplayedFeaturesHolder = unplayedFeaturesHolder;
            // Registration happens as soon as the service is built, so the listener receives slot
            // results from then on. Dispose is the only place that unregisters it.
            _slotListener = new SideBetSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        public void Dispose()
        {
            _slotApiWatcher.UnregisterListener(_slotListener);
        }
        #endregion

        #region public methods

        public async Task<SideBetsInfoStateDto> Refresh()
        {
            try
            {
                // State is assigned only after the request completes. On a caught exception the
                // method returns null while State keeps its earlier value.
                State = await _sideBetsApiService.GetCurrentInfoState(new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                }).ConfigureAwait(false);

                return State;
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException ||
                                      e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on retrieve Side Bet State", e);
            }

            return null;
        }

        public async Task<SideBetsStateDto> GetTasks(double currentBet, string machineId)
        {
            try
            {
                // Fetches the task offer for one machine at the player's current bet. Nothing is
                // stored on the service, and errors are handled as in Refresh.
                var taskState = await _sideBetsApiService.GetCurrentState(new SideBetsRequest
                {
                    Session = _sessionHolder.SessionToken,
                    CurrentBet = currentBet,
                    MachineId = machineId
                }).ConfigureAwait(false);

                // A response whose task list is null is treated the same as a failed request.
                return taskState.BetsMachineTasks == null ? null : taskState;
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException ||
                                      e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on retrieve Side Bet State", e);
            }

            return null;
        }

        /// <summary>
        /// The option is bought at the task group's price; the ranked task's custom params tell
        /// the server which task was chosen. Throws when no ranked task matches taskRank, and
        /// network errors are not caught here.
        /// </summary>
        public async Task<PaymentOptionDTO> CreatePaymentOption(SideBetsMachineTasksDto task, string taskRank)
        {
            // Ranks are compared by exact string equality; if several tasks share a rank, the
            // first one wins.
            var rankedTask = task.RankedTasks.FirstOrDefault(t => t.Rank == taskRank);
            if (rankedTask == null)
            {
                throw new NullReferenceException(
                    $"No ranked task was find on SideBetMachineTaskDTO. Task type: '{task.TaskType}', rank: '{taskRank}'");
            }

            // CustomParams is null when the ranked task has no Task object.
            return await _paymentApiService.CreatePaymentOption(new CreatePaymentOptionRequest
            {
                Session = _sessionHolder.SessionToken,
                Type = SideBetConstants.PurchaseType,
                Title = task.TaskType,
                Price = task.Price,
                CustomParams = rankedTask.Task?.CustomParams
            }).ConfigureAwait(false);
        }

        public async Task<SideBetsRewardDto> CollectReward(string machineId)
        {
            try
            {
                // Unlike Refresh and GetTasks, NoInternetException is not caught here, so it
                // reaches the caller. The three logged exception types give null.
                return await _sideBetsApiService.CollectReward(new SideBetsCollectRequest

                {
                    Session = _sessionHolder.SessionToken,
                    MachineId = machineId
                }).ConfigureAwait(false);
            }
            catch (Exception e) when (e is ServerException || e is ParseException ||
                                      e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on collect reward", e);
            }

            return null;
        }

        public void TriggerChallengeActivated()
        {
            // Only raises the event; State is not refreshed.
            ChallengeActivated.Invoke();
        }

        public bool ShouldOpenSideBetFromInApp(IDictionary<string, string> inAppParameter)
        {
            // Every condition must hold: the service is enabled, State lists allowed machines, the
            // parameters contain an allowed "machineId", no challenge exists yet for that machine,
            // and no unfinished bonus on it still has free spins. For example, with
            // AllowedMachines ["7"], no challenge for "7", and an unfinished bonus on machine 7
            // with FreeSpinCount 3, the result is false; with FreeSpinCount 0 that bonus no longer
            // blocks. A null challenge list or a null bonus list never blocks.
            return Enabled &&
                   State?.AllowedMachines != null &&
                   inAppParameter.TryGetValue("machineId", out var machineId)
                   && State.AllowedMachines.Contains(machineId)
                   && (State.SideBetsChallengeStates?.States == null ||
                       State.SideBetsChallengeStates.States.All(s => s.MachineId != machineId))
                   && (_unplayedFeaturesHolder.UnfinishedFsBonuses == null ||
                       _unplayedFeaturesHolder.UnfinishedFsBonuses.All(b =>
                           b.FreeSpinCount <= 0 || b.MachineId.ToString() != machineId));
        }

        #endregion

        #region private methods

        /// <summary>
        /// Copies the four progress fields from a spin or pick result into the matching challenge
        /// state in place, so State reflects progress without a server call. It does nothing when
        /// the service is disabled or no challenge exists for the machine, and it raises no event.
        /// </summary>
        private void UpdateProgress(string machineId, SideBetsProgress resultSideBetsProgress)
        {
            if (!Enabled)
            {
                return;
            }

            var state = State?.SideBetsChallengeStates?.States?.FirstOrDefault(s => s.MachineId == machineId);
            if (state != null)
            {
                state.CurrentCountSpins = resultSideBetsProgress.CurrentCountSpins;
                state.CurrentTimes = resultSideBetsProgress.CurrentTimes;
                state.Completed = resultSideBetsProgress.Completed;
                state.Collected = resultSideBetsProgress.Collected;
            }
        }

        #endregion

        #region nested types

        /// <summary>
        /// Keeps the service's challenge states current from the slot results the watcher reports.
        /// Results carrying progress are applied in place; some results without progress force a
        /// full Refresh.
        /// </summary>
        class SideBetSlotListener : SlotsApiListenerBase
        {
            private readonly SideBetService _sideBetService;

            public SideBetSlotListener(SideBetService sideBetService)
            {
                _sideBetService = sideBetService;
            }

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                // The result's machine id is converted with ToString to match the string ids in
                // the challenge states. A plain spin without progress data changes nothing.
                if (result.SideBetsProgress != null)
                {
                    _sideBetService.UpdateProgress(result.MachineState.MachineId.ToString(), result.SideBetsProgress);
                }

                return base.OnSpin(request, result);
            }

            public override async Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                // No progress is read from a tutorial spin. When the machine has a challenge, a
                // full Refresh runs instead and is awaited before the base handler.
                if (_sideBetService.Enabled && _sideBetService.State?.SideBetsChallengeStates?.States != null &&
                    _sideBetService.State.SideBetsChallengeStates.States.Any(s =>
                        s.MachineId == result.MachineState.MachineId.ToString()))
                {
                    await _sideBetService.Refresh().ConfigureAwait(false);
                }

                await base.OnTutorialSpin(request, result).ConfigureAwait(false);
            }

            public override async Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                // Same rule as for tutorial spins, but the machine id comes from the modular
                // result's BaseMachineState.
                if (_sideBetService.Enabled && _sideBetService.State?.SideBetsChallengeStates?.States != null &&
                    _sideBetService.State.SideBetsChallengeStates.States.Any(s =>
                        s.MachineId == result.BaseMachineState.MachineId.ToString()))
                {
                    await _sideBetService.Refresh().ConfigureAwait(false);
                }

                await base.OnModularSpin(request, result).ConfigureAwait(false);
            }

            public override async Task OnPickBonus(BonusPickRequest request, BonusInfoResponseDTO result)
            {
                // Progress in the result takes precedence. Without it, Refresh runs only when the
                // machine has a challenge and BonusFinished is true; a null BonusFinished counts
                // as false, so an unfinished pick changes nothing.
                if (result.SideBetsProgress != null)
                {
                    _sideBetService.UpdateProgress(request.MachineId, result.SideBetsProgress);
                }
                else if (_sideBetService.Enabled &&
                         _sideBetService.State?.SideBetsChallengeStates?.States != null &&
                         _sideBetService.State.SideBetsChallengeStates.States.Any(s =>
                             s.MachineId == request.MachineId) && (result.BonusFinished ?? false))
                {
                    await _sideBetService.Refresh().ConfigureAwait(false);
                }


                await base.OnPickBonus(request, result).ConfigureAwait(false);
            }

            public override async Task OnPickScatter(ScatterPickRequest request, BonusInfoResponseDTO result)
            {
                // Same rule as OnPickBonus, applied to scatter picks.
                if (result.SideBetsProgress != null)
                {
                    _sideBetService.UpdateProgress(request.MachineId, result.SideBetsProgress);
                }
                else if (_sideBetService.Enabled &&
                         _sideBetService.State?.SideBetsChallengeStates?.States != null &&
                         _sideBetService.State.SideBetsChallengeStates.States.Any(s =>
                             s.MachineId == request.MachineId) && (result.BonusFinished ?? false))
                {
                    await _sideBetService.Refresh().ConfigureAwait(false);
                }

                await base.OnPickScatter(request, result).ConfigureAwait(false);
            }

            public override Task OnPickStatic(TStaticActionParams request, TStaticGamesInfoDTO result)
            {
                // Static picks only apply progress when it is present; there is no Refresh
                // fallback here.
                if (result.SideBetsProgress != null)
                {
                    _sideBetService.UpdateProgress(request.MachineId.ToString(), result.SideBetsProgress);
                }

                return base.OnPickStatic(request, result);
            }
        }

        #endregion
    }
}
