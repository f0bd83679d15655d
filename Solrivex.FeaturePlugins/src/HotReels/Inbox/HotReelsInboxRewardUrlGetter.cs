/*
 * Supplies the Hot Reels inbox reward resource URL. It returns null when the feature is disabled,
 * has no state, has no tasks or has an empty inbox resource; otherwise it returns the state's
 * InboxResource.
 */
using Solrivex.FeaturePlugins.HotReels.Services;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.HotReels.Inbox
{
    public class HotReelsInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly IHotReelsManager _featureManager;

        public HotReelsInboxRewardUrlGetter(IHotReelsManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string GetInboxRewardUrl()
        {
            if (!_featureManager.Enabled)
                return null;

            var state = _featureManager.State;


            if(state == null)
                return null;

            var tasks = state.Tasks;

            if (tasks == null || tasks.Count == 0)
                return null;

            var res = state.InboxResource;

            // An empty string becomes null, so callers see one form of missing value.
            return string.IsNullOrEmpty(res) ? null : res;
        }
    }
}
