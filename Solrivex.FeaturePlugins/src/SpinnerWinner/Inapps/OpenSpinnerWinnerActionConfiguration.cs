/*
 * Registers the open_spinner_winner in-app type, maps it to OpenSpinnerWinnerAction and lets it
 * open over the inbox. Campaign and inbox visibility share one live check on the service, so a
 * message drops out of both once the challenge time runs out.
 */
using System;
using JetBrains.Annotations;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Inapps
{
    public class OpenSpinnerWinnerActionConfiguration : IInAppActionConfiguration
    {
        private readonly ISpinnerWinnerService _spinnerWinnerService;

        public OpenSpinnerWinnerActionConfiguration([NotNull] ISpinnerWinnerService spinnerWinnerService)
        {
            _spinnerWinnerService = spinnerWinnerService;
        }

        public string InAppType => "open_spinner_winner";

        public Type HandlerType => typeof(OpenSpinnerWinnerAction);
        public bool OpenOnTopOfInbox => true;
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            // These are the same three conditions OpenSpinnerWinnerAction checks when it runs. If
            // time expires between display and tap, no next action is set.
            return _spinnerWinnerService.Enabled 
                   && _spinnerWinnerService.State != null 
                   && _spinnerWinnerService.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
