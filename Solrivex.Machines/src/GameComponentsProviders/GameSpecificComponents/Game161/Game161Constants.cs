/*
 * Holds the lookup data for game 161: a table from prize sub-type names to icon ids, which the
 * slot API uses, and a list of nine free-spin counts.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
    public static class Game161Constants
    {

        /// <summary>
        /// Keys must match a SymbolPrize group's SubType exactly, including case, because the slot
        /// API reads this table with the indexer, which throws on a missing key.
        /// </summary>
        public static Dictionary<string, int> ICONS_TYPES = new Dictionary<string, int>
            {
                {"wildReel" , 1400 },
                {"coins" , 1500},
                {"mult" , 1600 },
                {"respin" , 1700 },
                {"fg" , 1800 },
                {"Mini", 1900 },
                {"Minor", 2000 },
                {"Major",2100 },
                {"Royal", 2200 },
                {"Grand", 2300 },
            };

        public static List<int> FG_COUNT = new List<int>() {1,2,3,5,7,10,15,20,25};
            
    }
}
