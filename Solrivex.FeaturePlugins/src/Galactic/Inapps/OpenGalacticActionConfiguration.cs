/*
 * Registers the in-app action type that opens Galactic. The inbox and campaign lookups map that
 * type to OpenGalacticAction, and the message is shown only while the manager is enabled, has a
 * state and has time left.
 */
using System;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Galactic.Inapps
{
    internal class OpenGalacticActionConfiguration : IInAppActionConfiguration
    {
        private readonly IGalacticManager _featureManager;

        public OpenGalacticActionConfiguration(IGalacticManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string InAppType => GalacticConstants.InAppActions.OpenGalactic;
        public Type HandlerType => typeof(OpenGalacticAction);
        /// <summary>
        /// The handler opens above the inbox rather than replacing it.
        /// </summary>
        public bool OpenOnTopOfInbox => true;

        /// <summary>
        /// Shown only while the event is enabled, loaded and not over.
        /// </summary>
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            // The inbox uses exactly the campaign rule, so the message appears and disappears in
            // both places together.
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
