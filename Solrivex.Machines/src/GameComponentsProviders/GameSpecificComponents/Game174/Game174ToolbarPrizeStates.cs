/*
 * Lookup tables for toolbar prizes: prize ids, stored as strings, map to icon state names, and
 * jackpot state names map to jackpot levels 1 to 5. Keys are strings, so a numeric id has to be
 * turned into text before the lookup. Example: "102" gives "jp_major", which gives 3.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174
{
    public static class Game174ToolbarPrizeStates
    {
        public static readonly IReadOnlyDictionary<string, string> PrizeIdStateMap = new Dictionary<string, string>
        {
            {"-1", Default},
            {"0", Wild},
            {"1", Credit},
            {"2", Multiplier},
            {"3", FreeSpin},
            {"100", JackpotMini},
            {"101", JackpotMinor},
            {"102", JackpotMajor},
            {"103", JackpotMega},
            {"104", JackpotGrand},
        };

        /// <summary>
        /// Only the five jackpot states have a level; Mega is 4 and Grand is 5, although their
        /// constants are declared in the opposite order.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, int> PrizeTypeJackpotMap = new Dictionary<string, int>
        {
            {JackpotMini, 1},
            {JackpotMinor, 2},
            {JackpotMajor, 3},
            {JackpotMega, 4},
            {JackpotGrand, 5},
        };

        public const string Default = "default_icon";
        public const string Wild = "wild";
        public const string Credit = "credit";
        public const string Multiplier = "mult";
        public const string FreeSpin = "free_spins";
        public const string JackpotMini = "jp_mini";
        public const string JackpotMinor = "jp_minor";
        public const string JackpotMajor = "jp_major";
        public const string JackpotGrand = "jp_grand";
        public const string JackpotMega = "jp_mega";
    }
}
