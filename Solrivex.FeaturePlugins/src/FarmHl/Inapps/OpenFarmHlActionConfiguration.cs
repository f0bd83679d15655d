/*
 * Registers OpenFarmHlAction as the handler for in-app messages of type "open_farm_hl". It decides
 * whether such a message may appear in campaigns and in the inbox, using the same live-campaign
 * test the action applies when it runs.
 */
using System;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.FarmHl.Inapps
{
    public class OpenFarmHlActionConfiguration : IInAppActionConfiguration
    {
        private readonly IFarmHlService _farmHlService;

        public OpenFarmHlActionConfiguration(IFarmHlService farmHlService)
        {
            _farmHlService = farmHlService;
        }

        public string InAppType => "open_farm_hl";
        public Type HandlerType => typeof(OpenFarmHlAction);

        public bool OpenOnTopOfInbox => true;

        /// <summary>
        /// The message content is ignored and only the farm service decides, so every message of
        /// this type is shown or hidden together.
        /// </summary>
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _farmHlService.Enabled && _farmHlService.State != null && _farmHlService.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            // Inbox visibility reuses the campaign rule, so the two never disagree.
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
