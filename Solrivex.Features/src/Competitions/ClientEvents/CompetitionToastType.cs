/*
 * Names the two competition toast kinds passed to CompetitionToast, each tagged with a Description
 * string label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions.ClientEvents
{
    public enum CompetitionToastType
    {
        [Description("playing_non_qualified_bet")]
        PlayingNonQualifiedBet,

        [Description("start_playing_on_qualified_bet")]
        StartPlayingOnQualifiedBet,
    }
}
