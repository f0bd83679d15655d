/*
 * Walks from the challenge manager to the configured reward's inbox resource URL. It returns null
 * at the first missing piece: a disabled feature, no config or info, no reward compensation, or an
 * empty URL.
 */
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.InboxReward;
using Solrivex.Network.Api.Challenge.Dto;

namespace Solrivex.FeaturePlugins.Challenge.Inbox
{
    public class ChallengeInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly IChallengeManager _featureManager;

        public ChallengeInboxRewardUrlGetter(IChallengeManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string GetInboxRewardUrl()
        {
            if (!_featureManager.Enabled) return null;

            var challengeInfo = _featureManager.Config?.Info;
            if (challengeInfo == null) return null;

            var reward = challengeInfo.RewardCompensation;
            if (reward == null) return null;

            var url = reward.InboxResource;
            // Empty strings are turned into null, so callers see a single "no URL" value.
            return string.IsNullOrEmpty(url) ? null : url;
        }
    }
}
