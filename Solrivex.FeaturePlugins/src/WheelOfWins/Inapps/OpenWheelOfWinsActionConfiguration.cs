/*
 * Registers the "open_wheel_of_wins" in-app type with OpenWheelOfWinsAction as its handler, and
 * decides from the manager's current state whether such a message may be shown.
 */
using System;
using Solrivex.Features.Inapps.Services;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.WheelOfWins.Inapps
{
    public class OpenWheelOfWinsActionConfiguration : IInAppActionConfiguration
    {
        private readonly IWheelOfWinsManager _headlineManager;

        public OpenWheelOfWinsActionConfiguration(IWheelOfWinsManager headlineManager)
        {
            _headlineManager = headlineManager;
        }

        public string InAppType => "open_wheel_of_wins";
        public Type HandlerType => typeof(OpenWheelOfWinsAction);
        public bool OpenOnTopOfInbox => true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            // The message content is not inspected: only the feature flag, a loaded state and a
            // positive remaining time decide.
            return _headlineManager.Enabled && _headlineManager.State != null && _headlineManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            // Inbox display follows exactly the campaign rule.
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
