/*
 * Stores an on/off state per permission name; it can reset all states to defaults or clear the
 * stored settings.
 */
namespace Solrivex.Common.Services
{
    public interface IFacebookSettingsManager
    {
        void ClearStoredSettings();
        bool IsPermissionEnabled(string permission);
        void SetPermissionState(string permission, bool state);
        void SetPermissionStateToDefault();
    }
}
