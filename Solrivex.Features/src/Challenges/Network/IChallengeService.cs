/*
 * Asynchronous challenge requests, each returning a typed response. The config fetch, task skip
 * and new-challenge start return ChallengeConfigResponse; the progress fetch and TrackClientTask,
 * whose count defaults to 1, return ChallengeProgressResponse.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Challenge.Dto;

namespace Solrivex.Features.Challenges.Network
{
    public interface IChallengeService
    {
        Task<ChallengeRewardResponse> RewardChallenge();

        Task<ChallengeProgressResponse> GetChallengeProgress();

        Task<ChallengeConfigResponse> GetChallengeConfig(bool startNew);

        Task<ChallengeProgressResponse> TrackClientTask(long taskId, int count = 1);

        Task<ChallengeTaskRewardResponse> RewardChallengeTask();

        Task<ChallengeConfigResponse> SkipChallengeTask();

        Task<ChallengeConfigResponse> StartNewChallenge();
    }
}
