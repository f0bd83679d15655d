/*
 * Asks the same questions as IInAppActionConfiguration, including handler Type and opening over
 * the inbox, but takes the InAppMessageDTO for each.
 */
using System;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public interface IInAppConfiguration
    {
        Type GetHandlerType(InAppMessageDTO inAppMessage);
        bool NeedShowInCampaign(InAppMessageDTO inAppMessage);
        bool NeedShowInInbox(InAppMessageDTO inAppMessage);
        bool OpenOnTopOfInbox(InAppMessageDTO inAppMessage);
    }
}
