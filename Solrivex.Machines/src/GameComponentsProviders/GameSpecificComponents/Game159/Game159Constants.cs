/*
 * Exposes one static list of six scatter icon IDs, evenly spaced fifteen apart from 1 to 76.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public static class Game159Constants
    {
        public static List<int> SCATTER_IDS = new List<int>()
        {
            1, 16, 31, 46, 61, 76
        };
    }
}
