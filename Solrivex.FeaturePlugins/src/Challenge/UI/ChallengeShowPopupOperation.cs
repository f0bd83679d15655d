using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.UI;

namespace Solrivex.FeaturePlugins.Challenge.UI
{
    /// <summary>
    /// Opens the challenge popup when the challenge inbox reward is clicked: the popup scene for
    /// the current config is loaded first, as the "challenge" flow action does, then shown.
    /// </summary>
    public class ChallengeShowPopupOperation : AsyncOperationBase
    {
        private readonly IChallengeManager _challengeManager;
        private readonly ChallengeResourceLoader _challengeResourceLoader;

        public ChallengeShowPopupOperation(IOperationContext context, IChallengeManager challengeManager,
            ChallengeResourceLoader challengeResourceLoader) : base(context)
        {
            _challengeManager = challengeManager;
            _challengeResourceLoader = challengeResourceLoader;
        }

        protected override async Task InternalExecute()
        {
            var view = await _challengeResourceLoader.DownloadAndCreateChallengePopup(_challengeManager.Config).ConfigureAwait(false);
            await Context.StartOperation<ChallengePopupOperation>(view).ConfigureAwait(false);
        }
    }
}
