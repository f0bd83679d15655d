/*
 * Declares the "open_chat" in-app action: OpenChatAction handles it, it does not open on top of
 * the inbox, and every message of this type is shown both in campaigns and in the inbox.
 */
using System;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.ActionConfigurations
{
    public class ChatActionConfiguration : IInAppActionConfiguration
    {
        public string InAppType => "open_chat";
        public Type HandlerType => typeof(OpenChatAction);

        public bool OpenOnTopOfInbox => false;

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
