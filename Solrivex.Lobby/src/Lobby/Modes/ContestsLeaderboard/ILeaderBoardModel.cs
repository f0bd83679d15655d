/*
 * Read-only data for one leaderboard row: player identity, place, score and prize, podium rank,
 * and view state names. MeIcon is its only settable member.
 */
using Solrivex.Features.Common.UI.Common;
using Pulse.Scene;
using System.Diagnostics.CodeAnalysis;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public interface ILeaderBoardModel : IIconModel, IModel
    {
        string UserId { get; }
        string AvatarId { get; }
        string SocialId { get; }
        int Place { get; }
        string Name { get; }
        double Score { get; }
        bool IsMe { get; }
        bool SupportPrize { get; }
        double Prize { get; }
        bool IsScroll { get; }
        LeaderboardPlace TopPlace { get; }
        Node MeIcon { get; set; }
        string ItemStateName { get; }
        string MePanelStateName { get; }
    }
}
