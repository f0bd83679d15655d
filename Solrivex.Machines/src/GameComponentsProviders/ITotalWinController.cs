/*
 * Shows, adds to or updates total and current win amounts over durations that default to 600. It
 * also hides or resets the view, stops actions on accelerate and sets a ways count.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public interface ITotalWinController
    {
        void ShowTotalWin(double totalWin, int duration = 600);
        void AddTotalWin(double totalWin, double currentWin, int duration = 600);
        void AddCurrentWin(double totalWin, double newCurrentWin, int duration = 600);
        void AddCurrentWinWithTotalWinUpdate(double totalWin, double newCurrentWin, int duration = 600, int twDuration = 600);
        void HideView();
        void ResetWinState();
        void StopActionsOnAccelerate();
        void SetWaysCount(int count);
    }
}
