/*
 * Picks the icon id shown at each reel position during a spin. GetNext returns a win-tape icon
 * when the position is mapped to a win slot. Otherwise Draw takes the icon from a feature reel or
 * a spun strip, and GetNextSpinedReelIcon lets reels grouped in ReelsSubstitution share one drawn
 * index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class Game93IconEnumerator : IconEnumerator
    {
        /// <summary>
        /// Icon id treated as wild.
        /// </summary>
        private const int WildIcon = 12;

        public Game93IconEnumerator(uint reelCount, uint lineCount)
            : base(reelCount, lineCount) { }

        /// <summary>
        /// ToArray stores a copy, so later changes to the caller's sequence don't reach draws; null
        /// clears the reel's tape, and Draw then skips its wild branch for that reel.
        /// </summary>
        public override void SetWinTapes(int reel, IEnumerable<int> tapes)
        {
            if (tapes != null)
            {
                WinTapes[reel] = tapes.ToArray();
            }
            else
            {
                WinTapes[reel] = null;
            }
        }

        public override int GetNext(int reelIndex, uint entityEnumerationIndex)
        {
            if (_spinedReels.Count == 0)
            {
                return 0;
            }

            var winIndex = -1;
            if (MappedWinIndex[reelIndex] == null)
            {
                return Draw(reelIndex, entityEnumerationIndex);
            }

            winIndex = Array.FindIndex(MappedWinIndex[reelIndex], arg => arg == entityEnumerationIndex);
            // Only win slots 0..LineCount-1 read the win tape. An unmapped position (-1) takes
            // Draw's default path, and a higher slot is passed to Draw so that it skips the wild
            // branch.
            return winIndex >= 0 && winIndex <= LineCount - 1 ? WinTapes[reelIndex][winIndex] : Draw(reelIndex, entityEnumerationIndex, winIndex);
        }

        private int Draw(int reelIndex, uint entityEnumerationIndex, int winIndex = -1)
        {
            // Runs only for unmapped positions on a reel that has a win tape. If the tape's first
            // icon isn't wild, the wild icon itself is returned; if it is wild, a strip icon is
            // drawn with wild skipped.
            if (WinTapes[reelIndex] != null && winIndex == -1)
            {
                if (WinTapes[reelIndex][0] != WildIcon)
                {
                    return WildIcon;
                }

                // Wraps the enumeration index onto the strip; for example, index 7 on a 5-icon
                // strip gives 2.
                var wildDrawnIndex = (int)(entityEnumerationIndex % _spinedReels[reelIndex].Count);
                if (reelIndex < _spinedReels.Count)
                {
                    return GetNextSpinedReelIcon(reelIndex, wildDrawnIndex, true);
                }
            }

            if (_currentFeatureReelIndex.Any(ri => reelIndex == ri))
            {
                return _featureReel[(int)(entityEnumerationIndex % _featureReel.Count)];
            }

            var drawnIndex = (int)(entityEnumerationIndex % _spinedReels[reelIndex].Count);
            return reelIndex < _spinedReels.Count ? GetNextSpinedReelIcon(reelIndex, drawnIndex, false) : 0;
        }

        private int GetNextSpinedReelIcon(int reelIndex, int drawnIndex, bool skipWild)
        {
            // The lowest reel of a group stores its drawn index, and the other reels reuse it,
            // falling back to their own index while none is stored. So the group matches only when
            // the lowest reel is drawn first, and every reel in it then reads the lowest reel's
            // strip.
            if (ReelsSubstitution.Any() && ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
            {
                var reelsIds = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex)).Key;
                var minId = reelsIds.Min();
                if (reelIndex == minId)
                {
                    ReelsSubstitution[reelsIds] = drawnIndex;
                }
                else
                {
                    drawnIndex = ReelsSubstitution[reelsIds] ?? drawnIndex;
                }

                reelIndex = minId;
            }

            if (!skipWild || _spinedReels[reelIndex][drawnIndex] != WildIcon)
            {
                return _spinedReels[reelIndex][drawnIndex];
            }

            // A wild that must be skipped is replaced by the next icon, or by the previous one at
            // the strip's end; for example, index 9 on a 10-icon strip gives 8.
            return _spinedReels[reelIndex][drawnIndex < _spinedReels[reelIndex].Count - 1
                                               ? drawnIndex + 1
                                               : drawnIndex - 1];
        }
    }
}
