/*
 * Holds one public, settable list of integer lists as saved reels.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    public class Game103ReelsSaver
    {
        public List<List<int>> SavedReels;
    }
}
