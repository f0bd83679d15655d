/*
 * Hands out the main slot actions: start, stop and immediate stop. It also provides win-line
 * animations in regular, respin, short, extra-short and special variants.
 */
using ReelEngine.GameComponents;
using AbstractAction = Pulse.Actions.AbstractAction;

namespace ReelEngine.GameComponentsProviders
{
    public interface ISlotPrimaryActionsProvider
    {
        AbstractAction GetStartSlotAction();
        AbstractAction GetStopSlotAction();
        AbstractAction GetImmediatelyStopSlotAction();
        AbstractAction GetWinLinesAction();
        AbstractAction GetRespinWinLinesAction();
        AbstractAction GetShortWinLinesAction();
        AbstractAction GetExtraShortWinLinesAction();
        AbstractAction GetSpecialWinLinesAction();
    }
}
