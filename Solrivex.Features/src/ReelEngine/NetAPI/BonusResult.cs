/*
 * Settable win summary for a bonus round: bonus, addition and total wins, multiplier, bet, line
 * count, and the winning lines and symbol groups.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public class BonusResult : IBonusResult
    {
        public long bonusWin { get; set; }

        public double totalWin { get; set; }

        public List<SpecialSymbolGroup> SpecGroups { get; set; }

        public long additionWin { get; set; }

        public int multiplier { get; set; }

        public double bet { get; set; }

        public int lines { get; set; }

        public string WinName { get; set; }

        public string betCalculation { get; set; }

        public List<Line> WinLines { get; set; }
    }
}
