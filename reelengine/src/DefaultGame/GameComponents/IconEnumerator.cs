/*
 * Supplies the icon id shown at each position of each reel, both while spinning and at start.
 * GetNext checks its sources in order. First comes a win-tape entry whose line was mapped to the
 * requested enumeration index. Next comes the feature strip, for reels marked as feature reels.
 * Last comes the spun reel strip, with the index wrapped around the strip length. Callers set
 * reels, feature data and win data through the setters before asking for icons. Each reel's win
 * rows are allocated on first write.
 */
using System;
using ReelEngine.GameComponents;
using System.Collections.Generic;
using System.Linq;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class IconEnumerator : IIconEnumerator
    {
        protected IList<IList<int>> _initialReels;
        protected IList<IList<int>> _spinedReels;
        protected IList<int> _featureReel;
        protected List<int> _currentFeatureReelIndex = new List<int>();
        protected List<int> _nextFeatureReelIndex = new List<int>();

        protected int[][] WinTapes;
        protected uint[][] MappedWinIndex;
        protected uint ReelCount;
        protected uint LineCount;


        /// <summary>
        /// Groups of reel indices that share one strip position. Each value holds the position last
        /// taken by the lowest reel in its group and stays null until then.
        /// </summary>
        public Dictionary<List<int>, int?> ReelsSubstitution { get; set; }

        protected List<int> NextFeatureReelIndex
        {
            get
            {
                if (_nextFeatureReelIndex == null)
                {
                    return new List<int>();
                }

                return _nextFeatureReelIndex;
            }
        }

        public bool IsStopping { get; set; }

        public IconEnumerator(uint reelCount, uint lineCount)
        {
            ReelCount = reelCount;
            LineCount = lineCount;
            WinTapes = new int[reelCount][];
            MappedWinIndex = new uint[reelCount][];
            ReelsSubstitution = new Dictionary<List<int>, int?>();
        }

        public virtual void SetInitialReels(IList<IList<int>> initialReels)
        {
            _initialReels = initialReels;
        }

        public void SetSpinedReels(IList<IList<int>> spinedReels)
        {
            _spinedReels = spinedReels;
        }
        
        public int[][] GetSpinedReels()
        {
            return (int[][])_spinedReels;
        }


        public virtual int GetNext(int reelIndex, uint entityEnumerationIndex)
        {

            if (_spinedReels.Count <= 0) return 0;

            int indexInMatrix = -1;

            // Finds which line was mapped to this enumeration index; that line's win-tape entry
            // overrides the strip.
            if (MappedWinIndex[reelIndex] != null)
                indexInMatrix = Array.FindIndex(MappedWinIndex[reelIndex], arg => arg == entityEnumerationIndex);

            if (indexInMatrix != -1)
            {
                return WinTapes[reelIndex][indexInMatrix];
            }

            int wti;

            if (_currentFeatureReelIndex.Any(ri => reelIndex == ri))
            {
                // Wraps the index around the feature strip, so length 5 and index 12 give 2.
                var reelIconIndex = (int) (entityEnumerationIndex % _featureReel.Count);
                return _featureReel[reelIconIndex];
            }
            if (reelIndex < _spinedReels.Count)
            {
                wti = (int) (entityEnumerationIndex % _spinedReels[reelIndex].Count);
                if (ReelsSubstitution.Any() &&  ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
                {
                    // Keys are compared by reference, so the found key object itself is used for
                    // the write. The lowest reel stores its position, and the other reels reuse it
                    // and read from the lowest reel's strip. For group 1,2,3 with reel 1 of length
                    // 20 and index 45, reel 1 stores 5, and reels 2 and 3 then show reel 1's icon
                    // at 5. This lines up only when the lowest reel is asked first.
                    var key = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex)).Key;
                    var firstReelKey = key.Min();
                    if (reelIndex == firstReelKey)
                    {
                        ReelsSubstitution[key] = wti;
                    }
                    else
                    {
                        wti = ReelsSubstitution[key] ?? wti;
                    }

                    reelIndex = firstReelKey;
                }
                return _spinedReels[reelIndex][wti];
            }
            return 0;
        }

        public void SetFeatureReel(IList<int> featureReel)
        {
            _featureReel = featureReel;
        }

        public void SetCurrentFeatureReelIndex(List<int> currentFeatureReelIndex)
        {
            _currentFeatureReelIndex = currentFeatureReelIndex;
        }

        public void SetNextFeatureReelIndex(List<int> nextFeatureReelIndex)
        {
            _nextFeatureReelIndex = nextFeatureReelIndex;
        }

        public virtual int GetInitial(int reelIndex, uint entityEnumerationIndex)
        {
            // No wrapping here: the index must fall inside that reel's initial strip, and reels
            // past the end return -1.
            var offset = (int)entityEnumerationIndex;
            if (reelIndex < _initialReels.Count)
            {
                return _initialReels[reelIndex][offset];
            }
            return -1;
        }

        public virtual void SetWinTapes(int reel, IEnumerable<int> tapes)
        {
            // Replaces the whole row with a new array holding the given ids.
            WinTapes[reel] = tapes.ToArray();
        }

        public virtual void SetMappedWinIndex(int reel, int line, uint enumerationId)
        {
            if (MappedWinIndex[reel] == null)
                MappedWinIndex[reel] = new uint[LineCount];

            MappedWinIndex[reel][line] = enumerationId;
        }

        public void SetWinIndex(int reel, int line, int winIndex)
        {
            if (WinTapes[reel] == null)
                WinTapes[reel] = new int[LineCount];

            WinTapes[reel][line] = winIndex;
        }

        public uint[][] GetMappedWinIndex()
        {
            return MappedWinIndex;
        }
    }
}
