/*
 * Declares two hourly bonus promotion kinds, each paired with a lowercase Description label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.HourlyBonus
{
    public enum HourlyBonusPromotion
    {
        [Description("xtra")]
        Xtra,
        [Description("xpress")]
        Xpress
    }
}
