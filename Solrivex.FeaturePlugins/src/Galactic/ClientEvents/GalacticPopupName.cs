/*
 * Names the galactic popups passed to PopupEvent, each tagged with a snake_case string. The three
 * worm hole popups share the "worm_hole_" prefix, as in "worm_hole_reward".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Galactic.ClientEvents
{
    public enum GalacticPopupName
    {
        [Description("step_prize")] StepPrize,
        [Description("station_prize")] StationPrize,
        [Description("worm_hole_activate")] WormHoleActivate,
        [Description("worm_hole_successful")] WormHoleSuccessful,
        [Description("worm_hole_reward")] WormHoleReward,
        [Description("grand_prize")] GrandPrize,
        [Description("info")] Info,
        [Description("map")] Map,
        [Description("personal_offer")] PersonalOffer,
        [Description("end")] End
    }
}
