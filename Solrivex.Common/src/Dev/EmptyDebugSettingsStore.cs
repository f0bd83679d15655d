/*
 * Reports that the platform has no debug settings support and full screen is off, and ignores
 * requests to change the mode.
 */
namespace Solrivex.Common.Dev
{
    public class EmptyDebugSettingsStore : IDebugSettingsStore
    {
        public bool IsSupportedByPlatform { get { return false; } }
        public bool IsFullScreenEnabled { get { return false; } }
        public void SetFullScreenMode(bool enable)
        {
        }
    }
}
