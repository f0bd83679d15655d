/*
 * Declares URL-keyed inbox reward resources: starting a load, an existence check, a reward view
 * generic over an IFeature type, and a named extra purchase Node.
 */
using Solrivex.Features.FeatureSystem;
using Pulse.Scene;

namespace Solrivex.Features.InboxReward
{
    public interface IInboxRewardResourceLoader
    {
        Node CreateExtraPurchaseItemView(string url, string extraPurchaseItemName);
        InboxRewardView CreateInboxReward<TFeature>(string url) where TFeature : IFeature;
        void StartLoadingResource(string url);
        bool InboxRewardExistsByUrl(string url);
    }
    
}
