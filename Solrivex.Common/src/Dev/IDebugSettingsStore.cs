/*
 * Debug full-screen setting, with a flag for platform support.
 */
namespace Solrivex.Common.Dev
{
    public interface IDebugSettingsStore
    {
        bool IsSupportedByPlatform { get; }
        bool IsFullScreenEnabled { get; }
        void SetFullScreenMode(bool enable);
    }
}
