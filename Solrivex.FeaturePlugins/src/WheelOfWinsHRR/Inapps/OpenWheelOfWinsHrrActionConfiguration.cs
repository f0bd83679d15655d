/*
 * Registers the handler for the high-roller wheel in-app type. Messages are offered in campaigns
 * and on top of the inbox only while the feature is enabled, has a state and has time left.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Inapps
{
    using System;
    using Features.Inapps.Services;
    using Network.Api.Inapp.Dto;
    using Solrivex.FeaturePlugins.WheelOfWinsHrr.Services;

    public class OpenWheelOfWinsHrrActionConfiguration : IInAppActionConfiguration
    {
        private readonly IWheelOfWinsHrrManager _headlineManager;

        public OpenWheelOfWinsHrrActionConfiguration(IWheelOfWinsHrrManager headlineManager)
        {
            _headlineManager = headlineManager;
        }

        public string InAppType => "open_wheel_of_wins_hrr";
        public Type HandlerType => typeof(OpenWheelOfWinsHrrAction);
        public bool OpenOnTopOfInbox => true;

        /// <summary>
        /// Matches the handler's own check, so a message is not offered when opening it would start
        /// nothing.
        /// </summary>
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _headlineManager.Enabled
                   && _headlineManager.State != null
                   && _headlineManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
