/*
 * Declares a holder of in-app messages. A response is loaded with SetInAppList, and messages are
 * then marked shown, reset or forgotten. They are read back as filtered lists for the inbox,
 * unseen inbox, campaign and trigger uses, alongside per-message checks and a view lookup. The
 * interface extends IRefreshSupport.
 */
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public interface IInAppManager : IRefreshSupport
    {
        void SetInAppList(InAppMessageResponse inAppList);
        void MarkShown(InAppMessageDTO message);
        void ResetShownInApps();
        IInAppView GetView(InAppMessageDTO message);
        List<InAppMessageDTO> InApps { get; }
        /// <summary>
        /// The flag is settable, so callers can both read it and record the choice.
        /// </summary>
        bool DontShowClicked { get; set; }
        List<InAppMessageDTO> GetInboxInApps();
        List<InAppMessageDTO> GetUnseenInboxInApps();
        bool NeedShowInCampaign(InAppMessageDTO inapp);
        void ForgetInapp(InAppMessageDTO inapp);
        bool IsInboxInapp(InAppMessageDTO inapp);
        bool CheckLoginCounter(InAppMessageDTO inapp);
        List<InAppMessageDTO> GetCampaignInapps();
        List<InAppMessageDTO> GetTriggerInapps();
    }
}
