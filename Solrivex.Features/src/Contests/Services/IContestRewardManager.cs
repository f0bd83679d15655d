/*
 * Declares bookkeeping for contest rewards, keyed by contest id. It covers marking and checking
 * rewarded contests, queueing unrewarded ones, locking a reward and storing prepared results, plus
 * the async reward and preparation calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
    public interface IContestRewardManager
    {
        void MarkRewarded(long contestId);
        bool AlreadyRewarded(long contestId);
        
        void AddToReward(long contestId);
        List<long> GetUnrewardedContests();
        
        Task RewardContest(long contestId);
        
        /// <summary>
        /// Returns a bool and is paired with UnlockReward for the same id.
        /// </summary>
        bool LockReward(long conestId);
        void UnlockReward(long contestId);

        void Reset();

        GetContestResultResponse GetPreparedResult(long contestId);
        void StorePreparedResult(long contestId, GetContestResultResponse result);
        List<long> GetPreparedContests();
        
        Task PrepareRewards();
    }
}
