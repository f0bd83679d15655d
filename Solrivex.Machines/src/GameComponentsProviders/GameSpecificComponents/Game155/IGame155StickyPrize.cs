/*
 * Game 155 sticky prizes. It creates and removes sticky wilds by position, sets up and clears
 * blanks, loads an initial view and disables the feature, optionally copying icons. It also
 * reports anticipation per reel and whether any symbol exists.
 */
using System.Collections.Generic;
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    public interface IGame155StickyPrize
    {
        /// <summary>
        /// Returns an int rather than a bool, so more than a yes-or-no answer can come back for a
        /// reel.
        /// </summary>
        int IsNeedToAnticipateReel(int reel);

        void CreateStickyWild(int pos, List<SpecialSymbolGroup> prizes, IList<int> positionsFoHold, bool isRecovery = false);

        AbstractAction AllFieldBlank();

        AbstractAction InitialView(IList<List<int?>> initialView);
        
        AbstractAction RemoveBlanks();

        void RemoveStickyWild(int pos);

        AbstractAction DisableFeature(bool isNeedToCopyIcons);

        bool IsSymbolExists();

        void RemoveStickyFromMap();
    }
}
