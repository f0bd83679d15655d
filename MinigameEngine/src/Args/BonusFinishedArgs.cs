/*
 * Holds the result of a finished bonus: the last selected value, optionally its view and total
 * win, plus a shared zeroed default.
 */
namespace MinigameEngine.Args
{
    public class BonusFinishedArgs
    {
        /// <summary>
        /// Leaves LastSelectedView null and TotalWin at zero.
        /// </summary>
        public BonusFinishedArgs(int lastSelectedValue)
        {
            LastSelectedValue = lastSelectedValue;
        }

        public BonusFinishedArgs(int lastSelectedValue, string lastSelectedView, double totalWin)
        {
            LastSelectedValue = lastSelectedValue;
            LastSelectedView = lastSelectedView;
            TotalWin = totalWin;
        }


        /// <summary>
        /// One shared instance; its setters would change it for every user.
        /// </summary>
        public static readonly BonusFinishedArgs Empty = new BonusFinishedArgs(0, null, 0);

        public int LastSelectedValue { get; set; }
        public string LastSelectedView { get; set; }

        public double TotalWin { get; set; }
    }
}
