/*
 * Registers the "open_fishing" in-app type with OpenFishingInAppAction as its handler and marks it
 * to open on top of the inbox. It lets the message show in campaigns and in the inbox only while
 * the fishing service has a valid state.
 */
using System;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps;
using Solrivex.Features.Inapps.Services;
using Solrivex.FeaturePlugins.Fishing.Operations;
using Solrivex.FeaturePlugins.Fishing.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Fishing.InApps
{
    public class OpenFishingInAppActionConfiguration: IInAppActionConfiguration
    {
        private readonly IFishingService _fishingService;
        
        public OpenFishingInAppActionConfiguration(IFishingService fishingService)
        {
            _fishingService = fishingService;
        }
        
        public string InAppType => "open_fishing";
        public Type HandlerType => typeof(OpenFishingInAppAction);
        public bool OpenOnTopOfInbox => true;
        
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _fishingService.HasValidState;
        }
        
        /// <summary>
        /// The message is ignored and the campaign rule is reused, so both places follow the same
        /// HasValidState check.
        /// </summary>
        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
