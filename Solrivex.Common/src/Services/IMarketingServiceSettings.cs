namespace Solrivex.Common.Services
{
    /// <summary>
    /// Settings store for the marketing service
    /// </summary>
    public interface IMarketingServiceSettings
    {
        /// <summary>
        /// True until SetFirstMarketingTrack marks the first track done.
        /// </summary>
        bool IsFirstMarketingTrack();
        void SetFirstMarketingTrack(bool completed);
        /// <summary>
        /// Stored id is later read back by GetCampaignTrackerUrl.
        /// </summary>
        void SaveCampaignTrackerUrlId(string campaignId);
        string GetCampaignTrackerUrl();
        /// <summary>
        /// Device id sent with marketing tracking.
        /// </summary>
        string GetDeviceIdentifier();
    }
}
