/*
 * Carries the outcome of a finished bonus round to BonusFinished subscribers: the final response,
 * the last selected button's value, view and type, and the win totals. Empty has every reference
 * null and every number zero.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus
{
    public class BonusFinishedArgs
    {
        public static readonly BonusFinishedArgs Empty = new BonusFinishedArgs(null, 0, null, null, 0, 0);
        /// <summary>
        /// Sets only LastSelectedValue; every other property keeps its default.
        /// </summary>
        public BonusFinishedArgs(int lastSelectedValue)
        {
            LastSelectedValue = lastSelectedValue;
        }

        public BonusFinishedArgs(IBonusResponse response, int lastSelectedValue, string lastSelectedView, string lastSelectedType, double totalWin, long bonusWin)
        {
            Response = response;
            LastSelectedType = lastSelectedType;
            LastSelectedValue = lastSelectedValue;
            LastSelectedView = lastSelectedView;
            TotalWin = totalWin;
            BonusWin = bonusWin;
        }

        public IBonusResponse Response { get; set; }
        public int LastSelectedValue { get; set; }
        public long BonusWin {get; set; }
        public string LastSelectedType { get; set; }
        public string LastSelectedView { get; set; }
        public double TotalWin { get; set; }
    }
}
