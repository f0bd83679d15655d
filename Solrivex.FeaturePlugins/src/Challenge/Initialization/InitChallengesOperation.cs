/*
 * Startup operation for challenges. As a batch participant, it adds the challenge config command
 * to the batch request when the feature is enabled. When executed, it initializes the challenge
 * manager and, if a config with info is present, starts loading the reward inbox resource so it
 * can be ready before the inbox count asks for it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.Challenge.Inbox;
using Solrivex.Network.Api.Batching.Dto;

namespace Solrivex.FeaturePlugins.Challenge.Initialization
{
    public class InitChallengesOperation : AsyncOperationBase, IBatchSupport
    {
        private readonly IChallengeManager _challengeManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly ChallengeInboxRewardUrlGetter _inboxRewardUrlGetter;

        public InitChallengesOperation(IOperationContext context, IChallengeManager challengeManager, IInboxRewardResourceLoader inboxRewardResourceLoader, ChallengeInboxRewardUrlGetter inboxRewardUrlGetter) : base(context)
        {
            _challengeManager = challengeManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        protected override async Task InternalExecute()
        {
            // Initialization has to finish before the config is read, because the URL getter below
            // reads the manager's config and enabled flag.
            await _challengeManager.Initialize().ConfigureAwait(false);
            if (_challengeManager.Config?.Info != null)
            {
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                // A disabled feature or a reward without an inbox resource gives no URL, so
                // nothing is loaded.
                if (string.IsNullOrEmpty(url)) return;
                _inboxRewardResourceLoader.StartLoadingResource(url);
            }
        }

        public void UpdateBatchRequest(BatchRequest request)
        {
            // Only when the feature is enabled is the request marked to auto-start a challenge and
            // given the config command.
            if (_challengeManager.FeatureEnabled)
            {
                request.AutoStartChallenge = true;
                request.CommandNames.Add("challenge.getChallengeConfig");
            }
        }
    }
}
