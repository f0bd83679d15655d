/*
 * Declares the "open_email" in-app action, handled by OpenEmailAction; unlike the chat action it
 * opens on top of the inbox, and every message of this type is shown in campaigns and in the
 * inbox.
 */
using System;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.ActionConfigurations
{
    public class EmailActionConfiguration : IInAppActionConfiguration
    {
        public string InAppType => "open_email";
        public Type HandlerType => typeof(OpenEmailAction);

        public bool OpenOnTopOfInbox => true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return true;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
