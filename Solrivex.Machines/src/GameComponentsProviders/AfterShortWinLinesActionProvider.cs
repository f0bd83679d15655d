using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Holds the action a game plays once its short win lines have been shown; the win line
    /// actions append it after their own, and a game that sets none plays nothing extra.
    /// </summary>
    public class AfterShortWinLinesActionProvider
    {
        public AbstractAction AfterShortWinLinesAction { get; set; }
    }
}
