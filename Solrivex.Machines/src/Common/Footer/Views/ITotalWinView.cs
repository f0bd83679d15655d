/*
 * Displays total and current win values over given durations. It sets line or way counts with or
 * without a state name, and shows feature text whose state defaults to "feature".
 */
namespace Solrivex.Machines.Slots.Common.Footer.Views {
    public interface ITotalWinView : ISlotVIew {
        void SetWin(double totalWin, int duration);
        void AddWin(double totalWin, double currentWin, int duration);
        void AddCurrentWin(double totalWin, double newCurrentWin, int duration);
        void AddCurrentWinWithTotalWinUpdate(double totalWin, double currentWin, int duration, int twDuration);
        void SetLinesWays(int count, string totalWinState);
        void SetFeatureText(string feateureText, string featureWinState = "feature");
        void SetLinesWaysWithoutState(int count);
        void ResetWinState();
        void StopActionsOnAccelerate();
    }
}
