/*
 * Names the leaderboard reward popup states passed to HrrLeaderBoardRewardPopup, each with a
 * Description label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Contests.ClientEvents
{
    public enum HrrContestLeaderBoardRewardPopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("collectClicked")]
        CollectClicked
    }
}
