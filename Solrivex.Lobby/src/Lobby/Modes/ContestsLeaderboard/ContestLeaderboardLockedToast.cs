/*
 * Temporary toast saying the contest leaderboard is locked: showing passes the stored level to the
 * toasts view, and hiding calls the second situations hide.
 */
using Solrivex.Features.Toasts;
using Pulse.Events;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public class ContestLeaderboardLockedToast : TemporaryToast
    {
        private readonly int _level;
        
        public ContestLeaderboardLockedToast(int level)
        {
            _level = level;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ShowContestLeaderboardLocked(_level);
        }
        
        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations2_hide();
        }
    }
}
