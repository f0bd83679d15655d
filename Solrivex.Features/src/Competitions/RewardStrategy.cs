/*
 * Names two reward strategies, each tagged with a camelCase Description string label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions
{
    public enum RewardStrategy
    {
        [Description("byContribution")] ByContribution,
        [Description("sameToAll")] SameToAll,
    }
}
