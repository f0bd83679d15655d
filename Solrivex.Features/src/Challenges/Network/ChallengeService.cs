/*
 * Wraps ChallengeApiService so that callers never handle session tokens. Each call reads the
 * current token from ISessionHolder at the moment of the call. The two reward calls await the
 * server response and then push the updated user it carries into IUserInfoHolder before returning,
 * so cached user info already reflects the reward when the caller sees the result. All other calls
 * hand back the API task directly without awaiting it. API exceptions are not caught here and
 * reach the caller.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Challenge;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;

namespace Solrivex.Features.Challenges.Network
{
    public class ChallengeService: IChallengeService
    {
		private readonly ChallengeApiService _challengeApi;
		private readonly ISessionHolder _sessionHolder;
	    private readonly IUserInfoHolder _userInfoHolder;

		public ChallengeService(ChallengeApiService challengeApi, ISessionHolder sessionHolder, IUserInfoHolder userInfoHolder)
		{
			_challengeApi = challengeApi;
			_sessionHolder = sessionHolder;
		    _userInfoHolder = userInfoHolder;
	    }

		/// <summary>
		/// AutoStartChallenge is always true here. GetChallengeConfig is the only call that lets
		/// the caller choose this flag.
		/// </summary>
		public async Task<ChallengeRewardResponse> RewardChallenge()
        {
            var request = new RewardChallengeRequest
            {
	            Session = _sessionHolder.SessionToken,
	            AutoStartChallenge = true
            };
            var response = await _challengeApi.RewardChallenge(request).ConfigureAwait(false);
            // The update is awaited before the return so the caller never observes a response
            // whose user change has not yet been applied locally.
            await UpdateUserFromReward(response).ConfigureAwait(false);
			return response;
		}
        /// <summary>
        /// Every link from the response down to User is null-checked. Any missing piece skips the
        /// update silently instead of throwing, and the response is still returned unchanged.
        /// </summary>
        private async Task UpdateUserFromReward(ChallengeRewardResponse result)
        {
            if (result != null && result.ChallengeReward != null 
                               && result.ChallengeReward.UpdatedUser != null
                               && result.ChallengeReward.UpdatedUser.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(result.ChallengeReward.UpdatedUser.User).ConfigureAwait(false);
            }
        }
        public Task<ChallengeProgressResponse> GetChallengeProgress()
        {
            return _challengeApi.GetChallengeProgress(new BaseRequest { Session = _sessionHolder.SessionToken });
        }

        public Task<ChallengeConfigResponse> GetChallengeConfig(bool startNew)
        {
            return _challengeApi.GetChallengeConfig(new ChallengeConfigRequest { Session = _sessionHolder.SessionToken, AutoStartChallenge = startNew });
        }

        /// <summary>
        /// With the default count of 1, each call reports a single occurrence of the task.
        /// </summary>
        public Task<ChallengeProgressResponse> TrackClientTask(long taskId, int count = 1)
        {
            return _challengeApi.TrackClientTask(new ChallengeClientTaskRequest { Count = count, Session = _sessionHolder.SessionToken, TaskId = taskId });
        }

        public async Task<ChallengeTaskRewardResponse> RewardChallengeTask()
        {
            var result = await _challengeApi.RewardChallengeTask(new BaseRequest {Session = _sessionHolder.SessionToken}).ConfigureAwait(false);
            // If result, RewardResult, Reward or UpdatedUser is null, the user update is skipped
            // and the response is returned as received.
            if (result != null && result.RewardResult != null && result.RewardResult.Reward != null && result.RewardResult.Reward.UpdatedUser != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(result.RewardResult.Reward.UpdatedUser.User).ConfigureAwait(false);
            }
            return result;
        }

        /// <summary>
        /// Not awaited, so the server's updated challenge config reaches the caller without any
        /// local state being touched.
        /// </summary>
        public Task<ChallengeConfigResponse> SkipChallengeTask()
        {          
            return _challengeApi.SkipCurrentTask(new BaseRequest { Session = _sessionHolder.SessionToken } );
        }

        public Task<ChallengeConfigResponse> StartNewChallenge()
        {          
            return _challengeApi.StartNewChallenge(new BaseRequest { Session = _sessionHolder.SessionToken } );
        }
    }
}
