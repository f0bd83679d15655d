/*
 * Keeps the client's copy of the Chili Chase challenge state, taken from the challenge campaign
 * API. It is kept current from explicit calls (start, next round, reward, refresh), from spin
 * results caught by a listener registered with the slot API watcher, and from a timer that
 * refreshes once the countdown reaches zero. Every update passes through UpdateState, which merges
 * the new fields over the previous state under a lock, stamps UpdateTime and raises
 * ChiliChaseChanged. TimeToEnd is derived from the server's remaining milliseconds measured from
 * UpdateTime, so the two belong together. A client-properties flag gates the reported flags, the
 * refreshes and the spin updates.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.ChallengeCampaign;
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.ChiliChase.Services
{
    public interface IChiliChaseService
    {
        event Action ChiliChaseChanged;

        DateTime UpdateTime { get; set; }
        Task Initialize();
        bool Enabled { get; }
        bool IsActive { get; }
        bool IsRewarded { get; }
        Task StartChiliChase(ChiliChallengeType type);
        Task StartNextRound();
        Task<ChiliChaseRoundRewardResponse> RewardChiliChase();
        Task Refresh();
        TimeSpan TimeToEnd { get; }
        ChiliChaseConfigAndStateResponse State { get; }
        List<CampaignsChallengeDTO> Config { get; }
    }
    
    public class ChiliChaseService : IChiliChaseService, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChiliChaseService>();

        private readonly IClientProperties _clientProperties;
        private readonly ChallengeCampaignApiService _challengeCampaignApi;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly AppPauseResumeAwareTimer _timer;
        private ChiliChaseConfigAndStateResponse _state;
        private readonly ChiliChaseSlotListener _listener;

        /// <summary>
        /// Starts with an empty handler so UpdateState can invoke the event without a null check.
        /// </summary>
        public event Action ChiliChaseChanged = () => { };
        /// <summary>
        /// MinValue marks that no state has been received yet; Reset restores it.
        /// </summary>
        public DateTime UpdateTime { get; set; } = DateTime.MinValue;


        public ChiliChaseService(IClientProperties clientProperties, ChallengeCampaignApiService challengeCampaignApi, ISessionHolder sessionHolder, 
            ISlotApiWatcher slotApiWatcher, IUserInfoHolder userInfoHolder, AppPauseResumeAwareTimer timer)
        {
            _clientProperties = clientProperties;
            _challengeCampaignApi = challengeCampaignApi;
            _sessionHolder = sessionHolder;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _timer = timer;
            _listener = new ChiliChaseSlotListener(this);
            // Spin results then flow into UpdateState through the listener until Dispose
            // unregisters it.
            _slotApiWatcher.RegisterListener(_listener);

            _timer.Setup(500, 500, OnTimerElapsed, true);
        }

        /// <summary>
        /// Acts only when a state with an end time exists and the computed countdown has run out.
        /// Server and connection errors are swallowed, so a later tick simply tries again.
        /// </summary>
        private async Task OnTimerElapsed()
        {
            if (State?.TimeToEnd != null)
            {
                if (TimeToEnd.TotalSeconds <= 0)
                {
                    try
                    {
                        await Refresh().ConfigureAwait(false);
                    }
                    catch (ServerException)
                    {
                    }
                    catch (NoInternetException)
                    {
                    }
                }
            }
        }

        public void Dispose()
        {
            _timer?.Dispose();
            _slotApiWatcher.UnregisterListener(_listener);
        }

        public bool Enabled
        {
            get => _clientProperties.Get("features.chiliChase.enabled", false);
        }

        public bool IsActive
        {
            get
            {
                // Active means a challenge type is selected and its reward has not been collected.
                return Enabled && (State?.CurrentChallengeType != null) && !IsRewarded;
            }
        }

        public bool IsRewarded
        {
            get
            {
                // A null Rewarded counts as not rewarded.
                return Enabled && (State?.Rewarded == true);
            }
        }

        /// <summary>
        /// Exceptions from the API reach the caller. A null response clears the state, because
        /// UpdateState treats null that way.
        /// </summary>
        public async Task StartChiliChase(ChiliChallengeType type)
        {
            var request = new ChiliChaseStartChallengeRequest()
            {
                ChallengeType = type.GetDescription(),
                Session = _sessionHolder.SessionToken,
        };
            var response = await _challengeCampaignApi.StartCampaignsChallenge(request).ConfigureAwait(false);
            UpdateState(response);            
        }

        public async Task StartNextRound()
        {
            var res = await _challengeCampaignApi.StartChallengeNextRound(new BaseRequest() { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
            // A null result is ignored here, whereas StartChiliChase and RewardChiliChase pass
            // null on and so clear the state.
            if (res != null)
            {
                UpdateState(res);
            }            
        }

        public async Task<ChiliChaseRoundRewardResponse> RewardChiliChase()
        {
            var response = await _challengeCampaignApi.CollectChallengeRoundReward(new BaseRequest() { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
            UpdateState(response);

            // The user info update is awaited only when the response carries a user. The response
            // is returned either way, so the caller can show the reward.
            if (response?.UpdatedUser?.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(response?.UpdatedUser.User).ConfigureAwait(false);
            }
            return response;
        }

        /// <summary>
        /// Refresh already handles connection, server and parse errors. Only other exceptions reach
        /// this catch, which clears the state before rethrowing.
        /// </summary>
        public async Task Initialize()
        {
            try
            {
                await Refresh().ConfigureAwait(false);
            }
            catch (Exception)
            {
                Reset();
                throw;
            }
        }

        private void Reset()
        {
            lock(_syncLock)
            {
                _state = null;
                UpdateTime = DateTime.MinValue;
            }
        }

        /// <summary>
        /// When the feature is disabled, the state is cleared. With no internet, the last state is
        /// kept as it was. Server and parse errors clear it and are logged, and any other exception
        /// propagates.
        /// </summary>
        public async Task Refresh()
        {
            if (!Enabled)
            {
                Reset();
                return;
            }
            try
            {
                var state = await _challengeCampaignApi.GetChallengeCampaignConfigAndState(new BaseRequest() { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                UpdateState(state);
                UpdateTime = DateTime.Now;
            } catch (NoInternetException) {}
            catch (ServerException e)
            {
                Reset();
                Log.Error("Error on refresh Chili Chase", e);
            }
            catch (ParseException e)
            {
                Reset();
                Log.Error("Error on refresh Chili Chase", e);
            }
        }

        /// <summary>
        /// Counts down from the moment of the last update. For example, a state received 30 s ago
        /// with TimeToEnd 90000 ms gives 60 s. The result goes negative once the end has passed,
        /// which OnTimerElapsed checks for.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                if (!Enabled)
                {
                    return TimeSpan.Zero;
                }
                var state = State;
                if (state?.TimeToEnd > 0)
                {
                    return UpdateTime.AddMilliseconds(state.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
                }
                return TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Returns the shared reference. UpdateState builds a fresh object on each update instead
        /// of changing this one, so a reader holding it sees one consistent snapshot.
        /// </summary>
        public ChiliChaseConfigAndStateResponse State
        {
            get
            {
                lock (_syncLock)
                {
                    return _state;
                }
            }
        }

        public List<CampaignsChallengeDTO> Config
        {
            get
            {
                lock (_syncLock)
                {
                    return _state?.Challenges;
                }
            }
        }

        /// <summary>
        /// Guards _state.
        /// </summary>
        private readonly object _syncLock = new object();

        /// <summary>
        /// Builds a new object, copies every field of the previous state into it, then overwrites
        /// with the incoming fields. A spin progress update therefore keeps Challenges, Rewarded
        /// and the other fields from the last full fetch. A full response from Refresh replaces all
        /// of them, and null clears the state.
        /// </summary>
        private void UpdateState(ChallengeCampaignProgressDTO progress)
        {
            try
            {
                lock (_syncLock)
                {
                    if (progress == null)
                    {
                        _state = null;
                        return;
                    }
                    ChiliChaseConfigAndStateResponse state = new ChiliChaseConfigAndStateResponse();

                    if (_state != null)
                    {
                        CopyFields(_state, state);
                    }
                    CopyFields(progress, state);
                    _state = state;
                }
            }
            finally
            {
                // The finally block also runs after the null early return, so clearing the state
                // also stamps the time and notifies. The event is raised outside the lock, on the
                // caller's thread.
                UpdateTime = DateTime.Now;
                ChiliChaseChanged();
            }
        }

        /// <summary>
        /// The three spin hooks each await the base handler first. They then forward progress only
        /// when the feature is enabled and the result carries progress.
        /// </summary>
        private class ChiliChaseSlotListener : SlotsApiListenerBase
        {
            private readonly ChiliChaseService _service;

            public ChiliChaseSlotListener(ChiliChaseService service)
            {
                _service = service;
            }

            public override async Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                await base.OnSpin(request, result).ConfigureAwait(false);
                if (_service.Enabled && result != null && result.ChallengeCampaignProgress != null)
                {
                    _service.UpdateState(result.ChallengeCampaignProgress);
                }
            }

            public override async Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                await base.OnTutorialSpin(request, result).ConfigureAwait(false);
                if (_service.Enabled && result != null && result.ChallengeCampaignProgress != null)
                {
                    _service.UpdateState(result.ChallengeCampaignProgress);
                }
            }

            public override async Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                await base.OnModularSpin(request, result).ConfigureAwait(false);
                if (_service.Enabled && result != null && result.ChallengeCampaignProgress != null)
                {
                    _service.UpdateState(result.ChallengeCampaignProgress);
                }
            }
        }

        /// <summary>
        /// Each block runs only if the source is of that type. A progress-only source therefore
        /// leaves the target's reward and config fields untouched. Challenges is assigned by
        /// reference, so the list is shared between successive states.
        /// </summary>
        private static void CopyFields(object source, ChiliChaseConfigAndStateResponse target)
        {
            var progress = source as ChallengeCampaignProgressDTO;
            var config = source as ChiliChaseConfigAndStateResponse;
            var state = source as ChiliChaseStateResponse;

            if (progress != null)
            {
                target.CurrentChallengeType = progress.CurrentChallengeType;
                target.RoundGoal = progress.RoundGoal;
                target.RoundNumber = progress.RoundNumber;
                target.RoundPrize = progress.RoundPrize;
                target.TimeToEnd = progress.TimeToEnd;
                target.RoundProgress = progress.RoundProgress;
            }
            if (state != null)
            {
                target.Rewarded = state.Rewarded;
                target.WonByRound = state.WonByRound;
                target.Qb = state.Qb;
                target.TotalQualifyBet = state.TotalQualifyBet;
                target.RewardCompensation = state.RewardCompensation;
            }
            if (config != null)
            {
                target.Challenges = config.Challenges;
                target.ResourceUrl = config.ResourceUrl;
            }
        }
    }
}
