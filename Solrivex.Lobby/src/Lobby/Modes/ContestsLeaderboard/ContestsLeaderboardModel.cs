/*
 * Adapts one contest user record to the leaderboard row interface, so the same lists, podium slots
 * and player panel can show contest results. Most properties read through to the wrapped record.
 * This leaderboard never offers prizes, so prize text stays blank wherever these rows are shown.
 */
using Solrivex.Features.Common.UI.Common;
using Solrivex.Network.Api.Contests.Dto;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public class ContestsLeaderboardModel : IconModelBase, ILeaderBoardModel
    {
        public ContestUserDTO User { get; }

        public string UserId => User.UserId;
        public string AvatarId => User.AvatarId;
        public string SocialId => User.SocialId;
        public int Place => User.Place;
        public string Name => User.Name;
        public double Score => User.Scores;
        public LeaderboardPlace TopPlace { get; }
        public bool IsMe { get; }
        public bool SupportPrize => false;
        public double Prize => 0;
        public bool IsScroll { get; }
        public Node MeIcon { get; set; }
        public string ItemStateName => "regular";
        public string MePanelStateName => "show";

        /// <summary>
        /// The base constructor reads user.UserId, so a null user throws before any field is set.
        /// The icon base is keyed by that id, and scroll updates match rows by the same key.
        /// </summary>
        public ContestsLeaderboardModel(ContestUserDTO user, bool isMe, bool isScroll, LeaderboardPlace topPlace = LeaderboardPlace.None) : base(user.UserId)
        {
            IsMe = isMe;
            User = user;
            IsScroll = isScroll;
            TopPlace = topPlace;
        }
    }
}
