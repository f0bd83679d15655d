/*
 * Lets callers give a total-win controller optional durations. The helpers then pick the
 * ITotalWinController call that matches which durations are present, with 600 ms as the default
 * total duration.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar
{
    static internal class Game174TotalWinControllerExtension
    {
        /// <summary>
        /// A null duration becomes 600 ms.
        /// </summary>
        public static void UpdateTotalWin(this ITotalWinController controller, double newValue, int? duration = null)
        {
            if(duration == null)
            {
                controller.ShowTotalWin(newValue, 600);
            }
            else
            {
                controller.ShowTotalWin(newValue, (int)duration);
            }
        }

        /// <summary>
        /// Because durationTotal defaults to 600, passing only the two values calls AddTotalWin
        /// with 600. Passing null for both durations calls it with 0. Passing only durationCurrent
        /// animates the current win without a total duration.
        /// </summary>
        public static void UpdateWins(this ITotalWinController controller, double newTotal, double newCurrent, int? durationTotal = 600, int? durationCurrent = null)
        {
            if (durationCurrent == null && durationTotal == null)
            {
                controller.AddTotalWin(newTotal, newCurrent, 0);
            }
            else if (durationCurrent == null && durationTotal != null)
            {
                controller.AddTotalWin(newTotal, newCurrent, (int)durationTotal);
            }
            else if (durationCurrent != null && durationTotal == null)
            {
                controller.AddCurrentWin(newTotal, newCurrent, (int)durationCurrent);
            }
            else if (durationCurrent != null && durationTotal != null)
            {
                controller.AddCurrentWinWithTotalWinUpdate(newTotal, newCurrent, (int)durationCurrent, (int)durationTotal);
            }
        }
    }
}
