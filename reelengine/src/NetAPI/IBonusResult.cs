/*
 * Outcome of a bonus: wins, multiplier, bet, line count, win name, bet calculation text, special
 * symbol groups and win lines.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public interface IBonusResult
    {
        long bonusWin { get; set; }
        double totalWin { get; set; }
        List<SpecialSymbolGroup> SpecGroups { get; set; }
        long additionWin { get; set; }
        int multiplier { get; set; }
        double bet { get; set; }
        int lines { get; set; }
        string WinName { get; set; }
        string betCalculation { get; set; }
        List<Line> WinLines { get; set; }
    }
}
