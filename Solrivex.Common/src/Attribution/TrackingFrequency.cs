/*
 * How often tracking happens: once per installation, once per session, or every time.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Attribution
{
    public enum TrackingFrequency
    {
        [Description("oncePerInstallation")] OncePerInstallation,
        [Description("oncePerSession")] OncePerSession,
        [Description("everyTime")] EveryTime,
    }
}
