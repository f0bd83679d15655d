/*
 * View contract for the leaderboard screen. It raises Show Me and filter clicks, binds the leaders
 * and friends scroll lists, and scrolls either one to an index. The top three places are filled
 * with a model and an avatar node through separate calls. Hiding, locking and showing the contest
 * buttons come from IContestLeaderboardButtonsView.
 */
using Pulse;
using Pulse.MVC;
using Pulse.Scene;
using System;
using Index = Pulse.MVC.Index;

namespace Solrivex.Lobby.Lobby.Modes.Leaderboard
{
    public interface IContestLeaderboardButtonsView
    {
        void HideContestLeaderboards();
        void LockContestLeaderboards(int level);
        void ShowContestLeaderboards();
    }

    public interface ILeaderBoardView : IContestLeaderboardButtonsView
    {
        event Action ShowMeBtnClicked;
        event Action FilterBtnClicked;

        Size AvatarSize { get; }

        /// <summary>
        /// In both setup methods showMe defaults to false unless the caller passes true.
        /// </summary>
        void SetupLeaderBoardScroll(LeaderBoardScrollModel leadersScrollModel, DataViewBinding leadersScrollBinding, bool showMe = false);
        void SetupFriendsScroll(LeaderBoardScrollModel leadersScrollModel, DataViewBinding leadersScrollBinding, bool showMe = false);

        void ScrollLeaders(Index innerIndex);
        void ScrollFriends(Index innerIndex);

        void SetFirst(LeaderBoardModel leaderBoardModel);
        void SetFirstAva(Node icon);

        void SetSecond(LeaderBoardModel leaderBoardModel);
        void SetSecondAva(Node icon);

        void SetThird(LeaderBoardModel leaderBoardModel);
        void SetThirdAva(Node icon);

        void FilterBtn_up();
        void FilterBtn_up2();
    }
}
