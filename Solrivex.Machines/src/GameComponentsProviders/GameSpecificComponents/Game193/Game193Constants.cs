/*
 * Holds fixed names and value tables for a prize-collection feature: format strings that take an
 * index, text ids, the free-spin and credit prize value lists, the scatter icon ids and popup
 * state names. Every member is static and read-only, so the empty constructor sets up nothing of
 * its own.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game193
{
    public class Game193Constants : BaseSlotFeatureConfig
    {
        public Game193Constants()
        {
        }
        
        /// <summary>
        /// The three format strings are filled with one index, for example index 3 gives
        /// "holder_3", "drop_holder_3" and "prize_3".
        /// </summary>
        public static readonly string PrizeHolderFormat = "holder_{0}";
        public static readonly string DropHolderFormat = "drop_holder_{0}";
        public static readonly string PrizeStateFormat = "prize_{0}";
        public static readonly string PrizeFsTextId = "text_prize_0";
        public static readonly string PrizeCreditTextId = "text_prize_1";

        public static readonly List<int> PrizeFsValues = new List<int> {3, 5, 7, 10, 12, 15, 20, 25, 50};
        public static readonly List<int> PrizeCreditValues = new List<int> {2, 3, 4, 5, 6, 7, 8, 12, 15, 20, 30, 40, 50};

        public static readonly List<int> ScatterIds = new List<int> { 1, 21, 22 };

        /// <summary>
        /// Two single-kind popup states sit in this list, and the state that shows both kinds is
        /// kept apart in the next field.
        /// </summary>
        public static readonly List<string> CollectPopupStates = new List<string>() { "collection_fs_show", "collection_credits_show"};
        public static readonly string CollectPopupDoubleState = "collection_fs_credits_show";
    }
}
