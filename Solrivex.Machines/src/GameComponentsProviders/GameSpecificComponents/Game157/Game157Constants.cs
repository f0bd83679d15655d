/*
 * Holds values shared by this game and a check of whether a win is still possible up to a given
 * reel, judged from a spin response's original view reels. IsWinPossible reads the
 * OriginalViewReels special symbol group and takes the first symbol of the asked reel. It compares
 * that symbol with the symbols on earlier reels through three symbol groups. Reel 3 reuses the
 * reel 2 result and adds its own check for symbol 11. A null or fake response, a missing group, or
 * a reel beyond the group all give false.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions;
using ReelEngine.Actions;
using Pulse.Entities;
using System;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157

{
    public static class Game157Constants
    {
        /// <summary>
        /// Free spins name compared with FreeSpinsInfo.Name to decide whether the middle wild reel
        /// freeze follows the bonus.
        /// </summary>
        public const string FREEZE_REEL_FS_NAME = "FG0";
        public const int FREEZED_REEL = 1;
        public const int WILD_SYMBOL = 2;
        public const int REEL_WITH_FEATURE = 3;

        /// <summary>
        /// lowSymbolCheckOnFirstReel only changes reel 0. alwaysReturnTrueForScatterSymbol makes a
        /// first symbol of 1 return true before any group test.
        /// </summary>
        public static bool IsWinPossible(ISpinResponse currentResponse, int reel, bool lowSymbolCheckOnFirstReel = false, bool alwaysReturnTrueForScatterSymbol = true)
        {
            if (currentResponse == null || currentResponse.IsFakeResponse) return false;
            var originalViewReels = currentResponse?.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "OriginalViewReels")?.Positions2d;

            if (originalViewReels == null || reel >= originalViewReels.Count) return false;

            // Only the top position of the reel counts. An empty reel or a null entry gives 0,
            // which falls in no group.
            var currentSymbolInReel = originalViewReels[reel].FirstOrDefault().GetValueOrDefault();
            if (alwaysReturnTrueForScatterSymbol && currentSymbolInReel == 1) return true;

            // Symbol 2 passes all three groups; high is 3 to 6 and low is 7 to 10.
            var currentScatterCheck = new Func<int, bool>(symbol => symbol == 1 || symbol == 2);
            var highSymbolCheck = new Func<int, bool>(symbol => (symbol > 2 && symbol < 7) || symbol == 2);
            var lowSymbolCheck = new Func<int, bool>(symbol => (symbol >= 7 && symbol < 11) || symbol == 2);

            switch (reel)
            {
                case 0:

                    if (lowSymbolCheckOnFirstReel)
                    {
                        //If Wild exist Draw animation should not play Wild symbol is 11
                        if (originalViewReels.Take(reel).Any(reels => reels.Any(arg => arg == 11) ||
                            originalViewReels[reel].Any(arg => arg == 11)))
                            return false;

                        // Take(0) yields no reels, so for reel 0 each All is true and the result
                        // rests on the reel's own first symbol.
                        var lowSymbolCheckNextReel = originalViewReels.Take(reel).All(reels => reels.Any(arg => lowSymbolCheck(arg.GetValueOrDefault())));
                        var hightSymbolCheckNextReel = originalViewReels.Take(reel).All(reels => reels.Any(arg => highSymbolCheck(arg.GetValueOrDefault())));
                        var scatterCheckNextReel = originalViewReels.Take(reel).All(reels => reels.Any(arg => currentScatterCheck(arg.GetValueOrDefault())));

                        return lowSymbolCheckNextReel && lowSymbolCheck(currentSymbolInReel) ||
                            hightSymbolCheckNextReel && highSymbolCheck(currentSymbolInReel) ||
                            scatterCheckNextReel && currentScatterCheck(currentSymbolInReel);
                    }

                    // Without the flag, reel 0 only needs a high-group first symbol.
                    return highSymbolCheck(originalViewReels[reel].FirstOrDefault().GetValueOrDefault());
                case 1:
                case 2:
                    //If Wild exist Draw animation should not play Wild symbol is 11
                    if (originalViewReels.Take(reel).Any(reels => reels.Any(arg => arg == 11) ||
                        originalViewReels[reel].Any(arg => arg == 11)))
                        return false;

                    // Each earlier reel must hold at least one symbol of a group anywhere in it,
                    // and the current reel's first symbol must be in that same group. For example,
                    // if reels 0 and 1 each hold a 4 and reel 2 starts with 5, the high check
                    // gives true.
                    var lowSymbolCheckNextReel2 = originalViewReels.Take(reel).All(reels => reels.Any(arg => lowSymbolCheck(arg.GetValueOrDefault())));
                    var hightSymbolCheckNextReel2 = originalViewReels.Take(reel).All(reels => reels.Any(arg => highSymbolCheck(arg.GetValueOrDefault())));
                    var scatterCheckNextReel2 = originalViewReels.Take(reel).All(reels => reels.Any(arg => currentScatterCheck(arg.GetValueOrDefault())));

                    return  lowSymbolCheckNextReel2 && lowSymbolCheck(currentSymbolInReel) ||
                        hightSymbolCheckNextReel2 && highSymbolCheck(currentSymbolInReel) ||
                        scatterCheckNextReel2 && currentScatterCheck(currentSymbolInReel);
                case 3:
                    // Reel 3 asks about reel 2 with the scatter shortcut turned off, and also
                    // needs no 11 anywhere in reel 3.
                    return IsWinPossible(currentResponse, 2, true, false) && !originalViewReels[reel].Any(arg => arg == 11);
            }

            // Reels 4 and above have no case and give false.
            return false;
        }
    }
}
