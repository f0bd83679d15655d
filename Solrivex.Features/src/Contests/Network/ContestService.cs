/*
 * Wraps the contests and payment API clients so callers pass only ids and simple values. Each call
 * builds its request with the session token read from the session holder at the moment of the
 * call. Most methods hand back the API task or response unchanged. GetContestResult also pushes
 * the returned user into the user-info holder, and it can lock the balance to the prize first. The
 * two HRR leaderboard reward methods catch connection, server and parse failures, log the last
 * two, and return null instead of throwing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contests;
using Solrivex.Network.Api.Contests.Dto;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.Features.Contests.Network
{
    public class ContestService : IContestService
    {
        /// <summary>
        /// This is the payment page type sent by GetBoostersPage, so the payment API is asked only
        /// for contest booster pages.
        /// </summary>
        public const string ContestBoostersPPType = "contest_boosters";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ContestService>();

        private readonly ContestsApiService _contestApi;
        private readonly PaymentApiService _paymentApi;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IBalanceUpdater _balanceUpdater;

        public ContestService(ContestsApiService contestApi, PaymentApiService paymentApi, ISessionHolder sessionHolder,
            IUserInfoHolder userInfoHolder, IBalanceUpdater balanceUpdater)
        {
            _contestApi = contestApi;
            _paymentApi = paymentApi;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
            _balanceUpdater = balanceUpdater;
        }

        /// <summary>
        /// Returns the API task without awaiting it, so any failure reaches the caller unchanged.
        /// </summary>
        public Task<GetContestLeaderBoardResponse> GetContestLeaderBoard()
        {
            return _contestApi.GetContestLeaderBoard(new BaseRequest { Session = _sessionHolder.SessionToken });
        }
        
        /// <summary>
        /// Works the same as GetContestLeaderBoard, but calls the HRR leaderboard endpoint.
        /// </summary>
        public Task<GetContestLeaderBoardResponse> GetHrrContestLeaderBoard()
        {
            return _contestApi.GetHrrContestLeaderBoard(new BaseRequest { Session = _sessionHolder.SessionToken });
        }

        public async Task<ContestWinnersDTO> GetContestWinners(long contestId)
        {
            var request = new GetContestWinnersRequest
            {
                ContestId = contestId,
                Session = _sessionHolder.SessionToken
            };
            return await _contestApi.GetContestWinners(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Range is forwarded as given, and no bounds are checked here.
        /// </summary>
        public async Task<OpponentsAndPrizeDTO> GetOpponents(long contestId, int range)
        {
            var request = new GetOpponentsRequest { ContestId = contestId, Session = _sessionHolder.SessionToken, Range = range };

            var response = await _contestApi.GetOpponents(request).ConfigureAwait(false);

            return response;
        }

        public async Task<GetContestHistoryResponse> GetContestHistory()
        {
            var request = new BaseRequest { Session = _sessionHolder.SessionToken };

            return await _contestApi.GetContestHistory(request).ConfigureAwait(false);
        }

        /// <summary>
        /// The response is returned unchanged in every case. A null response, or one without a
        /// user, skips both the balance lock and the user update. When a user is present,
        /// LockBalance runs before the user info is updated, so the lock is in place before the new
        /// user data lands.
        /// </summary>
        public async Task<GetContestResultResponse> GetContestResult(long contestId, bool lockBalance = false)
        {
            var request = new GetContestResultRequest { Session = _sessionHolder.SessionToken, ContestId = contestId };
            var response = await _contestApi.GetContestResult(request).ConfigureAwait(false);

            if (response?.User != null)
            {
                if (lockBalance)
                {
                    // A missing BalancePrize is locked as 0. For example, a null prize gives
                    // LockBalance(0).
                    _balanceUpdater.LockBalance(response.UserContestHistory.BalancePrize ?? 0);
                }

                // This update is awaited, so the user info is already refreshed when the caller
                // gets the response.
                await _userInfoHolder.UpdateUserInfoSafe(response.User).ConfigureAwait(false);
            }

            return response;
        }

        public async Task<GetRunningContestsResponse> GetRunningContests()
        {
            var request = new BaseRequest { Session = _sessionHolder.SessionToken };

            return await _contestApi.GetRunningContests(request).ConfigureAwait(false);
        }

        public async Task<GetRunningContestsByMachineResponse> GetRunningContestByMachine(long machineId)
        {
            var request = new GetRunningContestsByMachineRequest { Session = _sessionHolder.SessionToken, MachineId = machineId };

            return await _contestApi.GetRunningContestByMachine(request).ConfigureAwait(false);
        }

        /// <summary>
        /// UseBooster and GetBoosterInfo send the same request shape, including the formatted time
        /// zone from TimeUtils.
        /// </summary>
        public Task<ContestBoosterDTO> UseBooster(long contestId)
        {
            return _contestApi.UseBooster(new ContestBoosterRequest
            {
                Session = _sessionHolder.SessionToken,
                ContestId = contestId,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
            });
        }

        public Task<ContestBoosterDTO> GetBoosterInfo(long contestId)
        {
            return _contestApi.GetBoosterInfo(new ContestBoosterRequest
            {
                Session = _sessionHolder.SessionToken,
                ContestId = contestId,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
            });
        }

        /// <summary>
        /// Lists payment pages filtered to the single ContestBoostersPPType type.
        /// </summary>
        public Task<PaymentPageResponse> GetBoostersPage()
        {
            return _paymentApi.ListPaymentPages(new PaymentPageRequest
            {
                Session = _sessionHolder.SessionToken,
                Types = new List<string> { ContestBoostersPPType },
            });
        }

        /// <summary>
        /// Passes the API task through unawaited, like the leaderboard calls.
        /// </summary>
        public Task<JoinGroupContestResponse> JoinGroupContest(long contestId)
        {
            var request = new ContestIdRequest
            {
                Session = _sessionHolder.SessionToken,
                ContestId = contestId,
            };

            return _contestApi.JoinGroupContest(request);
        }

        /// <summary>
        /// No-internet failures are ignored silently, while server and parse failures are logged.
        /// All three end in null, so callers must treat null as "no reward info". Exception types
        /// other than these three still propagate.
        /// </summary>
        public async Task<HrrContestLeaderBoardCompletionRewardResponse> GetHrrLeaderBoardReward()
        {
            try
            {
                var result = await _contestApi.GetHrrLeaderBoardReward(new BaseRequest
                {
                    Session = _sessionHolder.SessionToken,
                }).ConfigureAwait(false);

                return result;
            }
            catch (NoInternetException)
            {
                // Ignore
            }
            catch (ServerException e)
            {
                Log.Error("Error on getting HRR contest leader board reward", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on getting HRR contest leader board reward", e);
            }

            // This line is reached only after one of the caught exceptions.
            return null;
        }

        /// <summary>
        /// Uses the same error handling as GetHrrLeaderBoardReward. Null means either a caught
        /// exception or a null result from the API.
        /// </summary>
        public async Task<UpdatedUserDTO> CollectHrrLeaderBoardReward()
        {
            try
            {
                var result = await _contestApi.CollectHrrContestLeaderBoardReward(new BaseRequest
                {
                    Session = _sessionHolder.SessionToken,
                }).ConfigureAwait(false);

                return result;
            }
            catch (NoInternetException)
            {
                // Ignore
            }
            catch (ServerException e)
            {
                Log.Error("Error on collect HRR contest leader board reward", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on collect HRR contest leader board reward", e);
            }

            return null;
        }
    }
}
