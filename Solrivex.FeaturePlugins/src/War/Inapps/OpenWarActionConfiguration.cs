/*
 * Registers the "open_war" in-app type with OpenWarAction as its handler, and decides from war
 * state whether such messages appear in campaigns and in the inbox.
 */
using System;
using Solrivex.Features.Inapps.Services;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.War.Inapps
{
    public class OpenWarActionConfiguration : IInAppActionConfiguration
    {
        private readonly IWarManager _featureManager;

        public OpenWarActionConfiguration(IWarManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string InAppType => "open_war";
        public Type HandlerType => typeof(OpenWarAction);
        public bool OpenOnTopOfInbox => true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            // The message argument is not read, so every open_war message shows or hides together,
            // depending only on war state.
            return _featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
