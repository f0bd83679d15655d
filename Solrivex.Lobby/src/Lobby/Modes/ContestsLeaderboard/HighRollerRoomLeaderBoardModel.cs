/*
 * Adapts a contest user record into a leaderboard row model, passing place, name and score
 * straight through from the record. The icon base is keyed by the user id, so a null user throws
 * before any property is set.
 */
using Solrivex.Features.Common.UI.Common;
using Solrivex.Network.Api.Contests.Dto;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public class HighRollerRoomLeaderBoardModel : IconModelBase, ILeaderBoardModel
    {
        public ContestUserDTO User { get; }
        public string UserId => User.UserId;
        public string AvatarId => User.AvatarId;
        public string SocialId => User.SocialId;

        public int Place => User.Place;
        public string Name => User.Name;
        public double Score => User.Scores;
        /// <summary>
        /// A missing leaderboard prize counts as 0, which also turns ItemStateName to "regular".
        /// </summary>
        public double Prize => User.LeaderBoardPrize ?? 0;
        public LeaderboardPlace TopPlace { get; }

        public bool IsMe { get; }
        public bool SupportPrize => true;

        public bool IsScroll { get; }
        public Node MeIcon { get; set; }

        /// <summary>
        /// "HRR" only for a positive prize; LeaderboardItemView sends this state to its root in
        /// SetData.
        /// </summary>
        public string ItemStateName => Prize > 0 ? "HRR" : "regular";
        public string MePanelStateName => "show";

        public HighRollerRoomLeaderBoardModel(ContestUserDTO user, bool isMe, bool isScroll, LeaderboardPlace topPlace = LeaderboardPlace.None) : base(user.UserId)
        {
            IsMe = isMe;
            User = user;
            IsScroll = isScroll;
            TopPlace = topPlace;
        }
    }
}
