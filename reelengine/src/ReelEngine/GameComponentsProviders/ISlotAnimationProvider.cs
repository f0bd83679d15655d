/*
 * Contract for building the win-line animations of a spin as Pulse actions.
 */
using Pulse.Actions;

namespace ReelEngine.GameComponentsProviders
{
    public interface ISlotAnimationProvider
    {
        AbstractAction WinLinesAction();
        
        AbstractAction SpecialWinLinesAction();
        AbstractAction ShortWinLinesAction();
    }
}
