/*
 * Registers the "open_gold_adventure" in-app type and maps it to OpenGoldAdventureGameAction. Such
 * messages are shown in campaigns and in the inbox only while the service is enabled, has state
 * and has positive time remaining; the message contents are never inspected.
 */
using System;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Inapps
{
    public class OpenGoldAdventureGameActionConfiguration : IInAppActionConfiguration
    {
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        public string InAppType => "open_gold_adventure";
        public Type HandlerType => typeof(OpenGoldAdventureGameAction);
        public bool OpenOnTopOfInbox => true;

        public OpenGoldAdventureGameActionConfiguration(IGoldAdventureGameService goldAdventureGameService)
        {
            _goldAdventureGameService = goldAdventureGameService;
        }

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _goldAdventureGameService.Enabled
                   && _goldAdventureGameService.State != null
                   && _goldAdventureGameService.TimeToEnd.TotalMilliseconds > 0;
        }

        /// <summary>
        /// Inbox visibility follows the campaign rule exactly, so both places show or hide the
        /// message together.
        /// </summary>
        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
