/*
 * Registers the "open_tournaments" in-app action with OpenTournamentsAction as its handler. The
 * tournaments manager's state decides whether the message is shown.
 */
using System;
using Solrivex.Features.Inapps.Services;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Tournaments.InApps
{
    public class OpenTournamentsConfiguration : IInAppActionConfiguration
    {
        private readonly ITournamentsManager _featureManager;

        public OpenTournamentsConfiguration(ITournamentsManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string InAppType => "open_tournaments";

        public Type HandlerType => typeof(OpenTournamentsAction);

        public bool OpenOnTopOfInbox => true;

        /// <summary>
        /// Ignores the message content. Returns true only when the feature is enabled, State is
        /// non-null and time remains, so a TimeToEnd of zero or less hides the message.
        /// </summary>
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _featureManager.Enabled
                && _featureManager.State != null
                && _featureManager.TimeToEnd.TotalMilliseconds > 0;
        }

        /// <summary>
        /// Inbox display follows exactly the campaign rule.
        /// </summary>
        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
