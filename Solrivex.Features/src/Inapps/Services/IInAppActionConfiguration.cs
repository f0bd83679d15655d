/*
 * Describes one in-app type: its string key, its handler Type, whether it opens over the inbox,
 * and per-message campaign and inbox visibility checks.
 */
using System;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public interface IInAppActionConfiguration
    {
        string InAppType { get; }
        Type HandlerType { get; }
        bool OpenOnTopOfInbox { get; }

        bool NeedShowInCampaign(InAppMessageDTO inAppMessage);
        bool NeedShowInInbox(InAppMessageDTO inAppMessage);
    }
}
