/*
 * Names the win popup states passed to WinPopup, each tagged with a Description string label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions.ClientEvents
{
    public enum CompetitionWinPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("collected")]
        Collected,

        [Description("closed")]
        Closed
    }
}
