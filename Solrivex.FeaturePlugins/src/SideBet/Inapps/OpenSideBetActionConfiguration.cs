/*
 * Registers the "open_side_bet" in-app type with OpenSideBetAction as its handler and lets it open
 * on top of the inbox. Whether the message shows in a campaign or in the inbox is decided by the
 * same call to ShouldOpenSideBetFromInApp with the message's parameters.
 */
using System;

using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Features.Inapps.UI;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.SideBet.Inapps
{
    class OpenSideBetActionConfiguration : IInAppActionConfiguration
    {
        private readonly ISideBetService _sideBetService;
    private readonly IUnplayedFeaturesHolder _unplayedFeaturesHolder;

        public OpenSideBetActionConfiguration(ISideBetService sideBetService, IUnplayedFeaturesHolder unplayedFeaturesHolder)
        {
            _sideBetService = sideBetService;
            _unplayedFeaturesHolder = unplayedFeaturesHolder;
        }

        public string InAppType => "open_side_bet";

        public Type HandlerType => typeof(OpenSideBetAction);

        public bool OpenOnTopOfInbox => true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _sideBetService.ShouldOpenSideBetFromInApp(inAppMessage.ExtractParameters());
        }

        /// <summary>
        /// Inbox visibility follows exactly the same rule as campaign visibility.
        /// </summary>
        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage) ;
        }
    }
}
