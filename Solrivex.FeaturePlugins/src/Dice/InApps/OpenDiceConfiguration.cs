/*
 * Registers the open_dice in-app action, handled by OpenDiceAction, and decides whether to show it
 * from the dice manager's state rather than from the message.
 */
using System;
using Solrivex.Features.Inapps.Services;
using Solrivex.FeaturePlugins.Dice.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Dice.InApps
{
    public class OpenDiceConfiguration : IInAppActionConfiguration
    {
        private readonly IDiceManager _featureManager;
        public OpenDiceConfiguration(IDiceManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string InAppType => "open_dice";
        public Type HandlerType => typeof(OpenDiceAction);
        public bool OpenOnTopOfInbox => true;

        /// <summary>
        /// All three checks must pass: the feature is enabled, its state is loaded, and time left
        /// is above zero. The message argument is ignored, and inbox visibility reuses this result.
        /// </summary>
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
