/*
 * Registers the "open_pirates" in-app type, maps it to `OpenPiratesAction`, and shows it in both
 * the campaign and the inbox only while the pirates feature is enabled, has state and has time
 * remaining.
 */
using System;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Pirates.Inapps
{
    public class OpenPiratesActionConfiguration : IInAppActionConfiguration
    {
        private readonly IPiratesManager _headlineManager;

        public OpenPiratesActionConfiguration(
            IPiratesManager headlineManager)
        {
            _headlineManager = headlineManager;
        }

        /// <summary>
        /// Key that links in-app messages of this type to this configuration.
        /// </summary>
        public string InAppType => "open_pirates";

        public Type HandlerType => typeof(OpenPiratesAction);

        public bool OpenOnTopOfInbox => true;

        /// <summary>
        /// The message argument is not inspected; the result depends only on the manager's current
        /// state.
        /// </summary>
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _headlineManager.Enabled
                   && _headlineManager.State != null
                   && _headlineManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            // The inbox uses exactly the campaign rule.
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
