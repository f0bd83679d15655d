/*
 * Gives complex win-line actions a list of winning lines and a separate non-empty flag.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    using System.Collections.Generic;
    using ReelEngine.NetAPI;

    public interface IWinLinesAction
    {
        List<Line> WinLines { get; }

        bool IsNotEmpty { get; }
    }
}
