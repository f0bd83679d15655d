/*
 * Lists the actions a level map popup can report. Each member carries a lowercase snake_case
 * DescriptionAttribute string, such as "ok_clicked" for OkClicked.
 */
using Autofac;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.FeaturePlugins.LevelMap.ClientEvents
{
    public enum LevelMapPopupEventValue
    {
        [DescriptionAttribute("displayed")] Displayed,
        [DescriptionAttribute("closed")] Closed,
        [DescriptionAttribute("ok_clicked")] OkClicked,
        [DescriptionAttribute("close_clicked")] CloseClicked,
        [DescriptionAttribute("machine_clicked")] MachineClicked,
        [DescriptionAttribute("yes_clicked")] YesClicked,
        [DescriptionAttribute("no_clicked")] NoClicked,
    }
}
