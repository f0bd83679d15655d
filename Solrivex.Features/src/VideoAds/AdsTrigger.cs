/*
 * Names the in-game places that can request a video ad, each tagged with the Description string
 * used for it; None is the default zero value.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.VideoAds
{
    public enum AdsTrigger
    {
        [Description("none")]
        None,
        /// <summary>
        /// The tag is "outOfCoins", not the member name, so any lookup or comparison by Description
        /// must use that text.
        /// </summary>
        [Description("outOfCoins")]
        NotEnoughCoins,
        [Description("paytable")]
        PayTable,
        [Description("hourlyBonus")]
        HourlyBonus,
        [Description("inbox")]
        Inbox,
        [Description("unknown")]
        Unknown,
        [Description("pp_bonus")]
        PpBonus,
        [Description("gWheel")]
        GWheel
    }
}
