/*
 * Registers the "open_hot_reels" in-app type, maps it to OpenHotReelsAction and lets it open above
 * the inbox. Whether the message is shown, in campaigns or in the inbox, depends only on whether
 * the Hot Reels campaign is live, never on the message itself.
 */
using System;
using Solrivex.Features.Inapps.Services;
using Solrivex.FeaturePlugins.HotReels.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.HotReels.Inapps
{
    public class OpenHotReelsActionConfiguration : IInAppActionConfiguration
    {
        private readonly IHotReelsManager _hotReelsManager;

        public OpenHotReelsActionConfiguration(IHotReelsManager hotReelsManager)
        {
            _hotReelsManager = hotReelsManager;
        }

        public string InAppType => "open_hot_reels";
        public Type HandlerType => typeof(OpenHotReelsAction);
        public bool OpenOnTopOfInbox => true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            // This is the same test as OpenHotReelsAction.InnerExecute; keep both in step or a
            // shown message could lead to no follow-up action.
            return _hotReelsManager.Enabled && _hotReelsManager.State != null &&
                   _hotReelsManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
