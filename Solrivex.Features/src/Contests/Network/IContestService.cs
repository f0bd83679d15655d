/*
 * Declares the contest server requests, each returning a task of its response. They cover winners,
 * opponents, history and results, running contests overall or for one machine, booster use and
 * info, and the booster payment page. They also cover joining a group contest and the regular and
 * HRR leaderboards with their reward.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contests.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.Contests.Network
{
    public interface IContestService
    {
        Task<ContestWinnersDTO> GetContestWinners(long contestId);
        Task<OpponentsAndPrizeDTO> GetOpponents(long contestId, int range);
        Task<GetContestHistoryResponse> GetContestHistory();
        /// <summary>
        /// lockBalance defaults to false, so callers that omit it send false.
        /// </summary>
        Task<GetContestResultResponse> GetContestResult(long contestId, bool lockBalance = false);
        Task<GetRunningContestsResponse> GetRunningContests();
        Task<GetRunningContestsByMachineResponse> GetRunningContestByMachine(long machineId);
        Task<ContestBoosterDTO> UseBooster(long contestId);
        Task<ContestBoosterDTO> GetBoosterInfo(long contestId);
        Task<PaymentPageResponse> GetBoostersPage();
        Task<JoinGroupContestResponse> JoinGroupContest(long contestId);
        Task<GetContestLeaderBoardResponse> GetContestLeaderBoard();
        Task<GetContestLeaderBoardResponse> GetHrrContestLeaderBoard();
        Task<HrrContestLeaderBoardCompletionRewardResponse> GetHrrLeaderBoardReward();
        Task<UpdatedUserDTO> CollectHrrLeaderBoardReward();
    }
}
