/*
 * Temporary toast announcing that the contest leaderboard is unlocked; showing sets the level text
 * before activating the situation, and hiding calls the first situations hide.
 */
using Solrivex.Features.Toasts;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public class ContestLeaderboardUnlockedToast : TemporaryToast
    {
        private readonly int _level;
        
        public ContestLeaderboardUnlockedToast(int level)
        {
            _level = level;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.SetLeaderboardLevel(_level);
            view.ToastSituations_leaderboard_unlocked();
        }
        
        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations_hide();
        }
    }
}
