/*
 * Contest rules event values, each tagged with a lowercase Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Contest
{
    public enum ContestRulesValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed,
    }
}
