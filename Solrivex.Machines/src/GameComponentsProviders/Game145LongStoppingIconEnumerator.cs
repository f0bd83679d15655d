/*
 * Supplies the icon id shown at each position of a spinning reel for one game. It takes sources in
 * priority order: winning icons, a per-reel map, feature reels that cycle through a fixed strip,
 * and then the icons the reel actually spun. While the reels are stopping, icons listed in IconIds
 * near the mapped win positions are swapped for a replacement id. That id depends on the reel
 * index and on whether the current spin response carries a bonus group.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game145LongStoppingIconEnumerator : LongStoppingIconEnumerator
    {
        public Game145LongStoppingIconEnumerator(GameStateMachine<ISpinResponse> gameStateMachine, uint reelCount, uint lineCount, List<IconDescr> longIcons, List<int> iconIds, int replaceId = 6)
            : base(gameStateMachine, reelCount, lineCount, longIcons, iconIds, replaceId)
        {
        }

        public override int GetNext(int reelIndex, uint enumerationIndex)
        {
            // Before any reel has spun there is nothing to enumerate, so every position yields 0.
            if (_spinedReels.Count == 0)
                return 0;

            // A win icon outranks every other source, and -1 means there is none for this
            // position.
            int iconId = TryGetWinIcon(reelIndex, enumerationIndex);

            if (iconId != -1)
            {
                return iconId;
            }

            int replaceId = ReplaceId;

            // With a BonusGroup of subtype Bonus3 or Bonus4, every reel gets a fixed replacement,
            // and reels 0 and 5 differ from the rest. Otherwise only reels 0 and 5 change, and the
            // other reels keep ReplaceId.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "BonusGroup" && (g.SubType == "Bonus3" || g.SubType == "Bonus4")))
            {
                if (reelIndex == 0)
                {
                    replaceId = 34;
                }
                else if (reelIndex == 5)
                {
                    replaceId = 54;
                }
                else
                {
                    replaceId = 42;
                }
            }
            else if (reelIndex == 0 || reelIndex == 5)
            {
                replaceId = 34;
            }

            if (_map != null && _map[reelIndex] != null && _map[reelIndex].TryGetValue((int)enumerationIndex, out iconId))
            {
                if (IsStopping)
                {
                    // A mapped icon is replaced only while stopping, and only if it is not long,
                    // is listed in IconIds and sits on an allowed reel. A null ReplaceOnReels
                    // allows every reel.
                    if (!IsLong(iconId) && IconIds.Contains(iconId) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)))
                    {
                        return replaceId;
                    }
                }

                return iconId;
            }
            else if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                // Feature reels repeat their strip by modulo: with 5 icons in _featureReel,
                // enumeration index 12 reads slot 2.
                int index = (int)(enumerationIndex % _featureReel.Count);
                return _featureReel[index];
            }
            else
            {
                iconId = TryGetSpinnedIcon(reelIndex, enumerationIndex);

                if (iconId != -1)
                {
                    if (IsStopping)
                    {
                        if (IsLong(iconId))
                        {
                            // A long icon is replaced when it sits one to three positions after
                            // the first mapped win index or before the last one. For example, a
                            // first index of 4 catches positions 5 to 7.
                            if (IconIds.Contains(iconId) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex))
                                && (MappedWinIndex[reelIndex].First() == enumerationIndex - 1 || MappedWinIndex[reelIndex].First() == enumerationIndex - 2 || MappedWinIndex[reelIndex].First() == enumerationIndex - 3
                                 || MappedWinIndex[reelIndex].Last() == enumerationIndex + 1 || MappedWinIndex[reelIndex].Last() == enumerationIndex + 2 || MappedWinIndex[reelIndex].Last() == enumerationIndex + 3))

                            {
                                return replaceId;
                            }
                        }
                        else
                        {
                            // A short icon is replaced only when it is directly adjacent to the
                            // first or last mapped win index.
                            if (IconIds.Contains(iconId) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex))
                                && (MappedWinIndex[reelIndex].First() == enumerationIndex - 1 || MappedWinIndex[reelIndex].Last() == enumerationIndex + 1))
                            {
                                return replaceId;
                            }
                        }
                    }

                    return iconId;
                }

            }
            // A position with no win, map, feature or spun icon falls back to 0.
            return 0;
        }
    }
}
