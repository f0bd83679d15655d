/*
 * Event name strings for attribution postbacks. DayRetention is a composite format string, so
 * string.Format(DayRetention, 7) yields D7R; none of the other constants contains a placeholder.
 */
namespace Solrivex.Common.Attribution
{
    public static class PostBackEvents
    {
        public const string Install = "install";
        public const string Level = "level";

        public const string RitchL10 = "RitchL10";
        public const string FTD = "FTD";
        public const string DayRetention = "D{0}R";
        public const string Retention = "retention";
        public const string FirstTimeDeposit = "firstTimeDeposit";
        public const string Purchase = "purchase";
        public const string OutOfCoins = "outOfCoins";
    }
}
