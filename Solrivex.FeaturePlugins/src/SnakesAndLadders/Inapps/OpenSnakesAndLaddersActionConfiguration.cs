/*
 * Registers the "open_snakes_and_ladders" in-app type, which is handled by
 * OpenSnakesAndLaddersAction and opens on top of the inbox. The message is shown only while the
 * manager reports Enabled, has a non-null State and has time remaining. The same check applies to
 * campaigns and the inbox.
 */
using System;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Inapps
{
    public class OpenSnakesAndLaddersActionConfiguration : IInAppActionConfiguration
    {
        private readonly ISnakesAndLaddersManager _headlineManager;

        public OpenSnakesAndLaddersActionConfiguration(ISnakesAndLaddersManager headlineManager)
        {
            _headlineManager = headlineManager;
        }

        public string InAppType => "open_snakes_and_ladders";

        public Type HandlerType => typeof(OpenSnakesAndLaddersAction);

        public bool OpenOnTopOfInbox => true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            // The checks short-circuit, so TimeToEnd is read only when the manager is enabled and
            // State is non-null. A TimeToEnd of zero or less hides the message.
            return _headlineManager.Enabled && _headlineManager.State != null && _headlineManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
