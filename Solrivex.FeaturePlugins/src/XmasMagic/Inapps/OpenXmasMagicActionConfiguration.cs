/*
 * Ties the in-app type to OpenXmasMagicAction and decides where such messages appear. Campaigns
 * and the inbox use one test: the manager must be enabled, hold a state and have a positive time
 * to end.
 */
using System;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.FeaturePlugins.XmasMagic.Services;

namespace Solrivex.FeaturePlugins.XmasMagic.Inapps
{
    public class OpenXmasMagicActionConfiguration : IInAppActionConfiguration
    {
        private readonly IXmasMagicManager _featureManager;

        public OpenXmasMagicActionConfiguration(IXmasMagicManager featureManager)
        {
            _featureManager = featureManager;
        }

        /// <summary>
        /// Paired with HandlerType, so messages of this type are handled by OpenXmasMagicAction.
        /// </summary>
        public string InAppType => "open_xmas_magic";
        public Type HandlerType => typeof(OpenXmasMagicAction);

        public bool OpenOnTopOfInbox => true;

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
