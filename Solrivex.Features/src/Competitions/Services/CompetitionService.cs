/*
 * Keeps a cached copy of the server's competition info and refreshes it when the timer fires, if
 * the active competition is stale or has ended, or if none is known and the check interval has
 * passed. Refresh is the only writer of Info and LastUpdateTime. It pauses the timer while it runs
 * and backs off for 10 s after a network, server or parse failure. When the active competition
 * changes it raises CompetitionUpdated, and if the previous one's id differs it starts a reward
 * flow and raises CompetitionEnded. A free-spins slot listener is registered at construction and
 * removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Competition;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions.Services
{
    public class CompetitionService : ICompetitionService, IDisposable
    {
        private readonly CompetitionApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        
        private readonly FreeSpinsInfoSlotApiListener _slotListener;
        /// <summary>
        /// Starting from empty delegates lets the events be invoked without a null check even when
        /// nobody has subscribed.
        /// </summary>
        public event Action CompetitionUpdated = () => {};
        public event Action CompetitionEnded = () => {};

        /// <summary>
        /// MinValue means no failure has happened yet, so the back-off check in Refresh cannot fire
        /// before a real failure.
        /// </summary>
        private DateTime _lastFailureTime = DateTime.MinValue;

        public CompetitionService(CompetitionApiService apiService, ISessionHolder sessionHolder,
            IUserInfoHolder userInfoHolder,
            IClientProperties clientProperties, IFlowCoordinator flowCoordinator,
            ISlotApiWatcher slotApiWatcher,
            AppPauseResumeAwareTimer timer, 
            IDownloadableResourceManager downloadableResourceManager)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
            _clientProperties = clientProperties;
            _flowCoordinator = flowCoordinator;
            _slotApiWatcher = slotApiWatcher;
            _timer = timer;
            _downloadableResourceManager = downloadableResourceManager;


            // TimerElapsed is the tick callback; each tick decides for itself whether a server
            // call is needed.
            _timer.Setup(1000f, 1000f, TimerElapsed, false);
            _slotListener = new FreeSpinsInfoSlotApiListener();
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        private async Task TimerElapsed()
        {
            if (NeedRefreshActiveCompetition() || NeedCheckForNewCompetition())
            {
                await Refresh().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// With the default UpdateRate of 15, an active competition is refetched once more than 15
        /// s have passed since the last successful update, or as soon as TimeToEnd has run down to
        /// zero.
        /// </summary>
        private bool NeedRefreshActiveCompetition() => Info?.ActiveCompetition is not null 
                                                       && ((DateTime.Now - LastUpdateTime).TotalSeconds > UpdateRate || TimeToEnd.Equals(TimeSpan.Zero));
        /// <summary>
        /// LastUpdateTime is MinValue before the first load and after a disabled refresh, so the
        /// difference is huge and the first check happens on the next tick.
        /// </summary>
        private bool NeedCheckForNewCompetition() =>
            Info?.ActiveCompetition == null && (DateTime.Now - LastUpdateTime).TotalSeconds > CheckNewRate;

        /// <summary>
        /// Both rates are read on every access, so a changed client property takes effect on the
        /// next tick.
        /// </summary>
        public int UpdateRate => _clientProperties.Get("competitions.updateRate", 15);
        public int CheckNewRate => _clientProperties.Get("competitions.checkNewRate", 60);
        
        /// <summary>
        /// Stopping the timer here and restarting it when the returned handle is disposed keeps
        /// timer ticks from starting another Refresh while a server call is awaited.
        /// </summary>
        private IDisposable SuspendTimer()
        {
            _timer.Stop();
            return new DisposeAction(ResumeTimer);
        }

        private void ResumeTimer()
        {
            if (_timer.IsInitialized)
            {
                _timer.Start();
            }
        }

        public async Task Refresh()
        {
            using var _ = SuspendTimer();
            try
            {
                // Example: success at t=0 s and failure at t=5 s; every call until t=15 s returns
                // at once. A later success moves LastUpdateTime past the failure time and ends the
                // back-off.
                if (_lastFailureTime > LastUpdateTime && (DateTime.Now - _lastFailureTime).TotalSeconds < 10)
                {
                    return;
                }

                // Disabling clears the cache without raising CompetitionUpdated or
                // CompetitionEnded.
                if (!Enabled)
                {
                    Info = null;
                    LastUpdateTime = DateTime.MinValue;
                    return;
                }

                var lastCompetition = Info?.ActiveCompetition;
                Info = await _apiService.GetCompetitionInfo(new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                }).ConfigureAwait(false);
                LastUpdateTime = DateTime.Now;
                // Any change of the ActiveCompetition object as judged by != raises
                // CompetitionUpdated; CheckCompetitionFinished then compares ids to decide whether
                // the old competition ended.
                if (lastCompetition != Info?.ActiveCompetition)
                {
                    CompetitionUpdated();
                    CheckCompetitionFinished(lastCompetition);
                }
            }
            catch (NoInternetException)
            {
                // Only these three exception types start the back-off; Info and LastUpdateTime
                // keep their previous values. Any other exception reaches the caller, either
                // TimerElapsed or InitCompetitionsOperation.
                _lastFailureTime = DateTime.Now;
            }
            catch (ServerException)
            {
                _lastFailureTime = DateTime.Now;
            }
            catch (ParseException)
            {
                _lastFailureTime = DateTime.Now;
            }
        }

        private void CheckCompetitionFinished(ActiveCompetitionDTO lastCompetition)
        {
            // A missing Id counts as 0. When no competition is active any more, the left side is
            // null, which never equals the old id. So for example a last competition with Id 42
            // followed by none still starts the reward flow.
            if (lastCompetition != null && Info?.ActiveCompetition?.Id.GetValueOrDefault() != lastCompetition.Id.GetValueOrDefault())
            {
                // The reward check gets the previous competition DTO under the "competition" key
                // and runs between the DeactivateGame and ActivateGame actions.
                _flowCoordinator.StartFlow(
                    new FlowDescription("competition_reward",
                            new FlowActionDescription("check_competition_by_id").WithParams(new Dictionary<string, object>
                                { { "competition", lastCompetition } }))
                        .SetBefore(new FlowActionDescription("DeactivateGame"))
                        .SetAfter(new FlowActionDescription("ActivateGame")));
                CompetitionEnded();
            }
        }

        /// <summary>
        /// Both conditions must hold: the property flag, which defaults to false, and the
        /// competition bundle being ready.
        /// </summary>
        public bool Enabled => _clientProperties.Get("features.competitions.enabled", false)
                               && _downloadableResourceManager.IsBundleReady(CompetitionConstants.BundleName);
        public DateTime LastUpdateTime { get; private set; }
        public CompetitionInfoDTO Info { get; private set; }

        public TimeSpan TimeToEnd
        {
            get
            {
                var competition = Info?.ActiveCompetition;
                if (competition == null)
                {
                    return TimeSpan.Zero;
                }

                // The server's TimeToEnd is in milliseconds and counts from the moment of the last
                // successful update. Example: 90000 at update time T gives an end of T+90 s, so 30
                // s later this returns 60 s. A null value gives an end of T itself.
                var endTime = LastUpdateTime.AddMilliseconds(competition.TimeToEnd.GetValueOrDefault());

                return (endTime - DateTime.Now).TotalMilliseconds > 0 ? endTime - DateTime.Now : TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Does not touch Info. The user info is updated only when the response carries a user, and
        /// the response is returned as is, even if null.
        /// </summary>
        public async Task<CompetitionRewardResultDTO> RewardCompetition(long competitionId)
        {
            var res = await _apiService.RewardCompetition(new RewardCompetitionRequest()
            {
                Session = _sessionHolder.SessionToken,
                CompetitionId = competitionId
            }).ConfigureAwait(false);
            if (res?.UpdatedUser?.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(res.UpdatedUser.User).ConfigureAwait(false);
            }

            return res;
        }

        public void Dispose()
        {
            _timer.Dispose();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        public FreeSpinsInfoDTO LastFreeSpinsInfo => _slotListener.FreeSpinsInfo;
    }
}
