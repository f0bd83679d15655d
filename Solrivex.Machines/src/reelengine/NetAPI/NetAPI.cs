/*
 * Plain property bags implementing the NetAPI bonus interfaces. BonusResult holds win totals,
 * multiplier, bet and lines. BonusRound holds selected and unselected buttons, a paytable, round
 * type, number and attempt count. RoundButton and PaytableItem are the entries those lists hold.
 * None of these types has a constructor or validation.
 */
namespace ReelEngine.NetAPI
{
    public class BonusResult : IBonusResult
    {
        public long  bonusWin {get; set; }

        public long  totalWin {get; set; }

        public int  multiplier {get; set; }

        /// <summary>
        /// The bet is a double, while both win amounts are long.
        /// </summary>
        public double  bet {get; set; }

        public int  lines {get; set; }

    }

    public class BonusRound : IBonusRound
    {
        /// <summary>
        /// The list properties start as null until they are assigned.
        /// </summary>
        public System.Collections.Generic.List<IRoundButton>  notSelectedButtons {get; set; }

        public System.Collections.Generic.List<IRoundButton>  selectedButtons {get; set; }

        public System.Collections.Generic.List<IRoundPaytableItem>  paytable {get; set; }

        public string  roundType {get; set; }

        public int  roundNumber {get; set; }

        public int  attemps {get; set; }

    }

    public class RoundButton : IRoundButton
    {
        public string  type {get; set; }

        public int  value {get; set; }

        public string  view {get; set; }

        public int  index {get; set; }

    }

    public class PaytableItem : IRoundPaytableItem
    {
        public string  type {get; set; }

        public int  value {get; set; }

        public int  index {get; set; }

    }
}
