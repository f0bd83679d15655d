/*
 * Binds LeaderBoardModel rows to LeaderBoardItemView children taken from the given creator; all
 * other behavior comes from CachedScrollBindingBase.
 */
using Solrivex.Common.Scroll;

namespace Solrivex.Lobby.Lobby.Modes.Leaderboard
{
    public class LeaderBoardScrollBinding : CachedScrollBindingBase<LeaderBoardModel, LeaderBoardItemView>
    {
        public LeaderBoardScrollBinding(IChildViewCreator<LeaderBoardItemView> childProvider) : base(childProvider)
        {
        }
    }
}
