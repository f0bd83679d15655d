/*
 * Lists clover info events with lower-case strings; InfoPage and MainPage carry page_info and
 * page_main, reversing the words of their names.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CloverChase.ClientEvents
{
    public enum CloverInfoEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("page_info")]
        InfoPage,
        [Description("page_main")]
        MainPage,
    }
}
