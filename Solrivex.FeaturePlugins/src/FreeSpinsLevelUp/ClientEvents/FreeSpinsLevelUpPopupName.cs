/*
 * Names the start and end popups, tagged "start_popup" and "end_popup".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.ClientEvents
{
    public enum FreeSpinsLevelUpPopupName
    {
        [Description("start_popup")] StartPopup,
        [Description("end_popup")] EndPopup
    }
}
