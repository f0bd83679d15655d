using System;
using Solrivex.Features.Inapps.Services;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Valdaria.Inapps
{
    /// <summary>
    /// The "open_valdaria" in-app message opens the board while the promotion runs.
    /// </summary>
    public class OpenValdariaActionConfiguration : IInAppActionConfiguration
    {
        private readonly IValdariaManager _featureManager;

        public OpenValdariaActionConfiguration(IValdariaManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string InAppType => ValdariaConstants.InAppConstants.OpenValdaria;
        public Type HandlerType => typeof(OpenValdariaInAppAction);
        public bool OpenOnTopOfInbox => true;

        /// <summary>
        /// Same conditions as the board itself, so no message is offered that would open nothing.
        /// </summary>
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
