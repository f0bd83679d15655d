/*
 * Supplies the symbol for each reel cell as the reels spin and stop. GetNext first returns forced
 * win symbols for enumeration indices mapped through SetMappedWinIndex. Next it cycles the feature
 * reel on reels marked as feature reels. Otherwise it reads the spun strip, optionally locking
 * grouped reels to the lowest reel's position. While IsStopping is set, a tracked icon next to the
 * mapped win block is swapped for ReplaceId, which the stop action sets and resets.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class StoppingIconEnumerator : IIconEnumerator
    {
        /// <summary>
        /// Each key lists reels that show the same strip position. The value holds the position
        /// last chosen by the lowest reel in the list, and is null until then.
        /// </summary>
        public Dictionary<List<int>, int?> ReelsSubstitution { get; set; }

        protected IList<IList<int>> _initialReels;
        protected IList<IList<int>> _spinedReels;
        protected IList<int> _featureReel;
        protected List<int> _currentFeatureReelIndex = new List<int>();
        protected List<int> _nextFeatureReelIndex = new List<int>();
        /// <summary>
        /// For each reel, WinTapes holds the forced symbols and MappedWinIndex the matching
        /// enumeration indices, slot by slot. Both start null and are filled by the setters below.
        /// </summary>
        protected int[][] WinTapes;
        protected uint[][] MappedWinIndex;
        protected uint ReelCount;
        protected uint LineCount;
        private List<int> _iconIds;
        public int ReplaceId;
        public int DefaultReplaceId;

        /// <summary>
        /// Returns a new empty list when the field is null, without storing it.
        /// </summary>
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

        public StoppingIconEnumerator(uint reelCount, uint lineCount, List<int> iconIds, int replaceId = 6)
        {
            ReplaceId = replaceId;
            DefaultReplaceId = replaceId;
            _iconIds = iconIds;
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
            return _spinedReels.Select(arg => arg.ToArray()).ToArray();
        }

        public virtual int GetNext(int reelIndex, uint entityEnumerationIndex)
        {
            // Returns 0 while no spun reels have been set.
            if (!(_spinedReels.Count > 0)) return 0;
            
            var mappedTapeIndex = -1;
            
            if (MappedWinIndex[reelIndex] != null)
                mappedTapeIndex = System.Array.FindIndex(MappedWinIndex[reelIndex], arg => arg == entityEnumerationIndex);
            
            // Example: MappedWinIndex[1] = {40, 41, 42}, so index 41 is found at slot 1 and
            // returns WinTapes[1][1].
            if (mappedTapeIndex != -1)
            {
                return WinTapes[reelIndex][mappedTapeIndex];
            }
                
            bool isFeatureReel = _currentFeatureReelIndex.Any(ri => reelIndex == ri);

            if (isFeatureReel)
            {
                // The feature reel wraps around: with 8 entries, index 19 gives entry 3.
                var index = (int) (entityEnumerationIndex % (uint)_featureReel.Count);
                return _featureReel[index];
            }

            var reelLength = _spinedReels[reelIndex].Count;
            var resIndex = (int)(entityEnumerationIndex % (uint)reelLength);

            if (reelIndex < _spinedReels.Count)
            {
                // Example: key {1, 2}. Reel 1 at index 13 on a 10-symbol strip stores 3. Reel 2
                // then uses 3 and reads reel 1's strip, so both show the same symbol.
                if (ReelsSubstitution.Any() && ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
                {
                    var key = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex)).Key;
                    var minIndex = key.Min();

                    if (reelIndex == minIndex)
                    {
                        ReelsSubstitution[key] = resIndex;
                    }
                    else
                    {
                        // Falls back to the reel's own position until the lowest reel has stored
                        // one.
                        resIndex = ReelsSubstitution[key] ?? resIndex;
                    }

                    reelIndex = minIndex;
                }

                if (IsStopping)
                {
                    // Applies only in stopping mode, and only to tracked icons on reels with
                    // mapped indices. The cell one past the first mapped index, or one before the
                    // last, gets ReplaceId.
                    if (_iconIds.Contains(_spinedReels[reelIndex][resIndex]) && MappedWinIndex[reelIndex] != null && 
                        (MappedWinIndex[reelIndex].First() == (entityEnumerationIndex - 1) || MappedWinIndex[reelIndex].Last() == (entityEnumerationIndex + 1)))
                    {
                        return ReplaceId;
                    }
                }
                
                return _spinedReels[reelIndex][resIndex];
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
            // Reads the initial reel by the raw index with no wrap. Reels past the end give -1.
            if (reelIndex < _initialReels.Count)
                return (_initialReels[reelIndex][(int) entityEnumerationIndex]);
            return -1;
        }

        public virtual void SetWinTapes(int reel, IEnumerable<int> tapes)
        {
            // Replaces the whole forced-symbol array for the reel.
            WinTapes[reel] = tapes.ToArray();
        }

        public virtual void SetMappedWinIndex(int reel, int line, uint enumerationId)
        {
            // Allocates one slot per line the first time the reel is mapped.
            if (MappedWinIndex[reel] == null)
                MappedWinIndex[reel] = new uint[LineCount];
            MappedWinIndex[reel][line] = enumerationId;
        }

        public void SetWinIndex(int reel, int line, int winIndex)
        {
            // Same lazy allocation as SetMappedWinIndex, with one slot per line.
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
