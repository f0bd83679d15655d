/*
 * Names the competition popup states, each tagged with a Description string label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions.ClientEvents
{
    public enum CompetitionPopupValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("play_now")]
        PlayNow,
    }
}
