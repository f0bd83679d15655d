/*
 * Registers the open-words in-app action. It names the in-app type and the OpenWordsAction
 * handler, opens on top of the inbox, and shows the message only while the feature is enabled, has
 * a state and has time left.
 */
using System;
using Solrivex.Features.Inapps.Services;
using Solrivex.FeaturePlugins.Words.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Words.Inapps
{
    /// <summary>
    /// Binds the "open_words" in-app type to its handler and hides it while the event is
    /// unavailable.
    /// </summary>
    public class OpenWordsActionConfiguration : IInAppActionConfiguration
    {
        private readonly IWordsManager _featureManager;

        public OpenWordsActionConfiguration(IWordsManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string InAppType => WordsConstants.InAppActions.OpenInapp;
        public Type HandlerType => typeof(OpenWordsAction);
        public bool OpenOnTopOfInbox => true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            // TimeToEnd is zero when there is no deadline, so a state without an end time also
            // hides the message.
            return _featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            // The inbox uses the same rule as campaigns.
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
