/*
 * Decides, as two separate checks, whether an in-app message shows in a campaign and whether it
 * shows in the inbox.
 */
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public interface IInAppVisibilityChecker
    {
        bool NeedShowInAppInCampaign(InAppMessage inAppMessage);

        bool NeedShowInAppInInbox(InAppMessage inAppMessage);
    }
}
