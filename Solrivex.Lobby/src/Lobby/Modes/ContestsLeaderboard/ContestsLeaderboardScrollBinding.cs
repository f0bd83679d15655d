/*
 * Ties leaderboard row models to pooled item views for the contests table, using the base class's
 * caching unchanged.
 */
using Solrivex.Common.Scroll;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public class ContestsLeaderboardScrollBinding : CachedScrollBindingBase<ILeaderBoardModel, LeaderboardItemView>
    {
        public ContestsLeaderboardScrollBinding(IChildViewCreator<LeaderboardItemView> childProvider) : base(childProvider)
        {
        }
    }
}
