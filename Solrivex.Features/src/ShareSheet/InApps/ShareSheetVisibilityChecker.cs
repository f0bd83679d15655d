/*
 * Hides in-app messages with the "open_share_sheet" action when the share sheet service reports no
 * support, and shows every other message; inbox messages use the same rule as campaigns.
 */
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.ShareSheet.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.ShareSheet.InApps
{
    public class ShareSheetVisibilityChecker : IInAppVisibilityChecker
    {
        private readonly IShareSheetService _shareSheetService;

        public ShareSheetVisibilityChecker(IShareSheetService shareSheetService)
        {
            _shareSheetService = shareSheetService;
        }

        public bool NeedShowInAppInCampaign(InAppMessage inAppMessage)
        {
            // For example, an "open_share_sheet" message on a device without share sheet support
            // gives false.
            return inAppMessage.Action != "open_share_sheet" || _shareSheetService.ShareSheetSupported;
        }

        public bool NeedShowInAppInInbox(InAppMessage inAppMessage)
        {
            return NeedShowInAppInCampaign(inAppMessage);
        }
    }
}
