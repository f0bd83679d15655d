/*
 * Keeps marketing-tracking state in one settings store taken from the settings manager: a
 * first-track flag, a campaign tracker id and a device identifier. Each value sits under a fixed
 * key in its own section. Reads return a default (true, null or null) when the section or key is
 * missing or the store throws. Writes are skipped when the section is null. Exceptions are logged,
 * not passed on. GetDeviceIdentifier makes and saves a new id only when no usable one is stored.
 */
using System;
using MetroLog;
using Solrivex.Common.Settings;

namespace Solrivex.Common.Services
{
    public class MarketingServiceSettings : IMarketingServiceSettings
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<MarketingServiceSettings>();

        ISettingsManager _settingsManager;
        ISettingsStore _store;
        const string IsFirstLoginKey = "IS_FIRST_LOGIN";
        const string CampaignKey = "CAMPAIGN_KEY";
        const string DeviceIdentifierSection = "DEVICE_INDENTIFIER_SECTION";

        public MarketingServiceSettings(ISettingsManager settingsManager)
        {
            _settingsManager = settingsManager;
            // Every read and write below goes through this single store, so its name decides where
            // all these values are kept.
            _store = settingsManager.GetSettingsStore("MarketingServiceSettings");
        }

        public bool IsFirstMarketingTrack()
        {
            try
            {
                var section = _store.GetSection(IsFirstLoginKey);
                // An unset flag counts as a first track, so a fresh store reports true.
                return section == null || !section.KeyExists("FIRST_MARKETING_TRACK") ? true : section.Get<bool>("FIRST_MARKETING_TRACK");
            }
            catch (Exception ex)
            {
                Log.Error("Error during reading first login", ex);
            }

            return true;
        }

        public void SetFirstMarketingTrack(bool completed)
        {
            try
            {
                var section = _store.GetSection(IsFirstLoginKey);
                // The flag is stored inverted. SetFirstMarketingTrack(true) writes false, and
                // after that IsFirstMarketingTrack returns false. A null section drops the write
                // without logging.
                section?.Set("FIRST_MARKETING_TRACK", !completed);
            }
            catch (Exception ex)
            {
                Log.Error("Exception during setting first login", ex);
            }
        }

        public void SaveCampaignTrackerUrlId(string campaignId)
        {
            try
            {
                var section = _store.GetSection(CampaignKey);
                section?.Set("CAMPAIGN_ID_URL", campaignId);
            }
            catch (Exception ex)
            {
                Log.Error("Exception during setting CAMPAIGN_ID_URL", ex);
            }
        }

        public string GetCampaignTrackerUrl()
        {
            try
            {
                var section = _store.GetSection(CampaignKey);
                // Returns null both when nothing was saved and when reading failed, so callers
                // cannot tell the two apart.
                return section == null || !section.KeyExists("CAMPAIGN_ID_URL") ? null : section.Get<string>("CAMPAIGN_ID_URL");
            }
            catch (Exception ex)
            {
                Log.Error("Error during reading CAMPAIGN_ID_URL", ex);
            }

            return null;
        }

        public string GetDeviceIdentifier()
        {
            var storedDeviceId = GetStoredDeviceIdentifier();

            // An id made only of whitespace counts as absent and is replaced.
            if (!string.IsNullOrWhiteSpace(storedDeviceId))
                return storedDeviceId;

            var deviceId = GenerateNewDeviceId();

            // A failed save is only logged. This call still returns the new id, but the next call
            // will generate a different one.
            SetStoredDeviceIdentifier(deviceId);

            return deviceId;
        }

        string GenerateNewDeviceId()
        {
            // The "N" format gives 32 hex digits with no hyphens; ToUpper makes the letters upper
            // case.
            return Guid.NewGuid().ToString("N").ToUpper();
        }

        string GetStoredDeviceIdentifier()
        {
            try
            {
                var section = _store.GetSection(DeviceIdentifierSection);
                return section == null || !section.KeyExists("DeviceId") ? null : section.Get<string>("DeviceId");
            }
            catch (Exception ex)
            {
                Log.Error("Error during reading DeviceIdentifier", ex);
            }

            return null;
        }

        private void SetStoredDeviceIdentifier(string deviceId)
        {
            try
            {
                var section = _store.GetSection(DeviceIdentifierSection);
                section?.Set("DeviceId", deviceId);
            }
            catch (Exception ex)
            {
                Log.Error("Exception during setting device identifier", ex);
            }
        }
    }
}
