/*
 * Row data for one leaderboard entry: the user DTO, the one-based place shown, and whether the row
 * is the current user, keyed by the user's id through IconModelBase.
 */
using Solrivex.Features.Common.UI.Common;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Lobby.Lobby.Modes.Leaderboard
{
    public class LeaderBoardModel : IconModelBase
    {
        public LeaderBoardModel(UserDTO user, int place, bool isMe) : base(user.UserId)
        {
            IsMe = isMe;
            User = user;
            Place = place;
        }

        public UserDTO User { get; private set; }
        public int Place { get; set; }
        public bool IsMe { get; private set; }
    }
}
