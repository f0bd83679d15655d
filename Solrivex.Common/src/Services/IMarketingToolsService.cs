/*
 * Tracks campaign ids, fills them from a string, checks for a pending click id and opens a hidden
 * browser.
 */
namespace Solrivex.Common.Services
{
    public interface IMarketingToolsService
    {
        void TrackCampaignId();
        void FillCampaignIds(string campaignI);
        bool HasPendingSolrivexClickId();
        void OpenHiddenBrowser(string url);
    }
}
