/*
 * Supplies the symbol each reel shows at each enumeration step while the reels spin and stop,
 * extending the long-stopping enumerator with Game146 rules. GetNext checks its sources in a fixed
 * order: a winning icon, a mapped symbol for the reel, a looping feature reel, then the spun tape.
 * While IsStopping is set, configured icons near the mapped win indices are swapped for a
 * replacement id. That id is ReplaceId, but becomes 15 on reels after the first when reel 0 shows
 * symbol 13 throughout, or in "Free2" free spins when reel 0 shows 13 anywhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
    using reelengine.pcl.src.GameComponents;

    public class Game146LongStoppingIconEnumerator : LongStoppingIconEnumerator
    {
        public Game146LongStoppingIconEnumerator(GameStateMachine<ISpinResponse> gameStateMachine, uint reelCount, uint lineCount, 
            List<IconDescr> longIcons, List<int> iconIds, int replaceId = 6)
            : base(gameStateMachine, reelCount, lineCount, longIcons, iconIds, replaceId)
        {

        }

        public override int GetNext(int reelIndex, uint enumerationIndex)
        {
            // Before any reel has spun there is nothing to enumerate, so 0 is returned.
            if (_spinedReels.Count <= 0)
                return 0;
            int symbolId = TryGetWinIcon(reelIndex, enumerationIndex);
            if (symbolId != -1)
            {
                return symbolId;
            }
            int replacementId = ReplaceId;
            // Reel 0 always keeps ReplaceId, and the test reads reel 0 of the current view.
            if (reelIndex != 0 &&
                ((_gameStateMachine.CurrentResponse.ViewReels != null && _gameStateMachine.CurrentResponse.ViewReels[0].All(x => x == 13)) ||
                (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free2" && _gameStateMachine.CurrentResponse.ViewReels != null && 
                 _gameStateMachine.CurrentResponse.ViewReels[0].Any(x => x == 13))))
            {
                replacementId = 15;
            }
            // Mapped symbols win over feature and spun ones; while stopping, an icon is swapped
            // only if it is in IconIds, is not long, and sits on a reel allowed by ReplaceOnReels,
            // where null allows every reel.
            if (_map != null && _map[reelIndex] != null && _map[reelIndex].TryGetValue((int)enumerationIndex, out symbolId))
            {
                if (IsStopping)
                {
                    if (!IsLong(symbolId) && IconIds.Contains(symbolId) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)))
                    {
                        return replacementId;
                    }
                }
                return symbolId;
            }
            else if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                // The feature reel loops: with 5 entries, index 12 gives entry 2.
                int index = (int)(enumerationIndex % _featureReel.Count);
                return _featureReel[index];
            }
            else
            {
                symbolId = TryGetSpinnedIcon(reelIndex, enumerationIndex);
                if (symbolId != -1)
                {
                    if (IsStopping)
                    {
                        if (IsLong(symbolId))
                        {
                            // A long icon is swapped when the index is 1 to 3 above the reel's
                            // first mapped win index or 1 to 3 below its last; with first 10 and
                            // last 12 that covers indices 9 to 13.
                            if (IconIds.Contains(symbolId) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)) &&
                                (!(MappedWinIndex[reelIndex].First() != enumerationIndex - 1 && MappedWinIndex[reelIndex].First() != enumerationIndex - 2 && MappedWinIndex[reelIndex].First() != enumerationIndex - 3 &&
                                  MappedWinIndex[reelIndex].Last() != enumerationIndex + 1 && MappedWinIndex[reelIndex].Last() != enumerationIndex + 2) || MappedWinIndex[reelIndex].Last() == enumerationIndex + 3))
                            {
                                return replacementId;
                            }
                        }
                        else
                        {
                            // A non-long icon is swapped only one above the first mapped win index
                            // or one below the last, so with first 10 and last 12 only index 11.
                            if (IconIds.Contains(symbolId) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)) && (MappedWinIndex[reelIndex].First() == enumerationIndex - 1 || MappedWinIndex[reelIndex].Last() == enumerationIndex + 1))
                            {
                                return replacementId;
                            }

                        }
                    }
                    return symbolId;
                }
                // With no spun icon for the index, the reel shows 0.
                return 0;
            }
        }
    }
}
