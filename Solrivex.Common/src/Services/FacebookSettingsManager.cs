/*
 * Opens the settings store named FacebookStorageName once, in the constructor. IsPermissionEnabled
 * returns true for any permission. ClearStoredSettings, SetPermissionState and
 * SetPermissionStateToDefault return without changing anything.
 */
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.Common.Services
{
    public class FacebookSettingsManager : IFacebookSettingsManager
    {


        private const string FacebookStorageName = "FacebookStorageName";
        private const string FacebookScopeSection = "FacebookScopeSection";

        private readonly ISettingsStore _facebookSettingsStore;


        public FacebookSettingsManager(ISettingsManager settingsManager)
        {
            _facebookSettingsStore = settingsManager.GetSettingsStore(FacebookStorageName);
        }

        public void ClearStoredSettings()
        {
        }

        public bool IsPermissionEnabled(string permission)
        {
            return true;
        }

        /// <summary>
        /// Returns false for any permission name.
        /// </summary>
        private bool IsRequireToCheckState(string permission)
        {
            return false;
        }

        public void SetPermissionState(string permission, bool state)
        {
        }

        public void SetPermissionStateToDefault()
        {
        }
    }
}
