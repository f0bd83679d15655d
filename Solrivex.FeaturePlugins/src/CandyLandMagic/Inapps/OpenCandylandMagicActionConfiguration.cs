/*
 * Registers the open_candyland_magic in-app type with its handler action and decides when the
 * message is visible. A campaign or inbox message is shown only while the feature is enabled, its
 * state is loaded and time remains; the message argument itself is never inspected.
 */
using System;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.CandylandMagic.Inapps
{
    public class OpenCandylandMagicActionConfiguration: IInAppActionConfiguration
    {
        private readonly ICandylandMagicManager _featureManager;

        public OpenCandylandMagicActionConfiguration(ICandylandMagicManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string InAppType => "open_candyland_magic";
        public Type HandlerType => typeof(OpenCandylandMagicAction);
        public bool OpenOnTopOfInbox => true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _featureManager.Enabled 
                   && _featureManager.State != null 
                   && _featureManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
