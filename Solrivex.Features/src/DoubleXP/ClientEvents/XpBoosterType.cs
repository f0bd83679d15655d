/*
 * Names the small and big XP booster types with Description labels.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.DoubleXP.ClientEvents
{
    public enum XpBoosterType
    {
        [Description("xp_small")] Small,
        [Description("xp_big")] Big
    }
}
