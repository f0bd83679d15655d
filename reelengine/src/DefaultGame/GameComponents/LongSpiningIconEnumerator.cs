/*
 * Supplies reel symbols for a display in which multi-cell symbols are coded as base*100 plus a
 * segment offset, and tracks whether reel 1 last showed a symbol's second segment. Stopping reels
 * report each visible line through GetInitial, which records the line's index in MappedWinIndex
 * and sets one bit in a per-reel mask. Once every line of a reel is in, that reel's map is rebuilt
 * from the feature cells and from the overhang of the long symbols at its top and bottom rows.
 * GetNext then answers each index from the stopped win symbols, that map, the feature strip or the
 * reversed spinning strip, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    /// <summary>
    /// Version of the enumerator that also reports, through IsLongOnTop, whether reel 1 is showing
    /// the second segment of a long symbol. It keeps its own fields and private helpers, so the
    /// base class state is never touched by these calls.
    /// </summary>
    public class LongSpiningIconEnumerator : LongIconEnumerator,
        reelengine.pcl.src.GameComponents.ILongIconEnumerator
    {
        /// <summary>
        /// Read-only view of the flag that GetNext sets while serving reel 1.
        /// </summary>
        public bool IsLongOnTop { get => _isLongOnTop; }

        protected IList<IList<int>> _clientSpinedReels;
        private readonly int _fullReelMask;
        private readonly int[] _reelMask;
        private readonly int _longIconLength;
        private readonly uint _reelCount;
        private readonly uint _lineCount;
        /// <summary>
        /// The inherited CleareMapedIcons clears only the base class's copies of the map and masks,
        /// so it does not reset this map or _reelMask.
        /// </summary>
        private readonly Dictionary<int, int>[] _map;
        private readonly List<IconDescr> _longIcons;
        private readonly Random _random = new Random();
        private bool _isLongOnTop = false;
        /// <summary>
        /// Stored here and never read in this class.
        /// </summary>
        GameStateMachine.GameStateMachine<NetAPI.ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Repeats the base constructor's setup for this class's own copies of the masks, lengths
        /// and maps.
        /// </summary>
        public LongSpiningIconEnumerator(uint reelCount, uint lineCount, List<IconDescr> longIcons, GameStateMachine.GameStateMachine<NetAPI.ISpinResponse> gameStateMachine) : base(reelCount, lineCount, longIcons)
        {
            _gameStateMachine = gameStateMachine;
            _reelMask = new int[reelCount];
            _reelCount = reelCount;
            _lineCount = lineCount;
            // With 4 lines this is 0b1111 = 15.
            _fullReelMask = (1 << (int)lineCount) - 1;
            _longIcons = longIcons;
            _longIconLength = longIcons.Any() ? longIcons.Select(p => p.Length).Max() : 0;
            _map = new Dictionary<int, int>[reelCount];

            for (var i = 0; i < reelCount; i++)
            {
                _map[i] = new Dictionary<int, int>();
            }
        }

        /// <summary>
        /// Hides the base helper, so only calls made from this class reach it. With a stored strip
        /// [a, b, c], index 0 returns c.
        /// </summary>
        protected new int SpinedReels(int reelIndex, int index)
        {
            return _spinedReels[reelIndex].Reverse().ElementAt(index);
        }

        /// <summary>
        /// Hands each reel's initial column to SetWinTapes, which fills the WinTapes that
        /// TryGetWinIcon reads by line position.
        /// </summary>
        public override void SetInitialReels(IList<IList<int>> initialReels)
        {
            base.SetInitialReels(initialReels);

            for (var i = 0u; i < _reelCount; ++i)
            {
                SetWinTapes((int)i, initialReels[(int)i]);
            }
        }

        /// <summary>
        /// Indexes 0 to LineCount-1 are the stopped lines. Reporting the last missing one triggers
        /// MapLongIcons for the reel before the symbol is fetched.
        /// </summary>
        public override int GetInitial(int reelIndex, uint entityEnumerationIndex)
        {
            if (entityEnumerationIndex < LineCount)
            {
                SetMappedWinIndex(reelIndex, (int)entityEnumerationIndex, entityEnumerationIndex);
            }

            // A negative symbol falls back to this class's GetRandomRegularIcon: the first feature
            // symbol on a current feature reel, otherwise 50.
            var icon = base.GetInitial(reelIndex, entityEnumerationIndex);
            if (icon >= 0)
                return icon;
            else
                return GetRandomRegularIcon(reelIndex);
        }

        public override int GetNext(int reelIndex, uint enumerationIndex)
        {
            if (_spinedReels.Count <= 0)
                return 0;

            int icon = TryGetWinIcon(reelIndex, enumerationIndex);
            if (icon != -1)
            {
                return icon;
            }

            if (_map != null && _map[reelIndex] != null && _map[reelIndex].TryGetValue((int)enumerationIndex, out icon))
            {
                // Only reel 1 updates the flag, and it is rewritten for every cell read, so it
                // reflects the last cell returned from the map or strip. Cells from win symbols or
                // the feature strip leave it unchanged.
                if (reelIndex == 1)
                {
                    // For a 3-cell symbol 3, only 301 sets the flag. 300, 302 and single-cell
                    // symbols clear it.
                    if (IsPreTop(icon))
                    {
                        _isLongOnTop = true;
                    }
                    else
                    {
                        _isLongOnTop = false;
                    }
                }

                return icon;
            }

            // The feature strip wraps, so with 4 entries index 6 reads entry 2.
            if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                var key = (int)(enumerationIndex % _featureReel.Count);
                return _featureReel[key];
            }

            // Last source is the spinning strip. It returns -1 only when the key falls outside the
            // strip of the reel actually read.
            icon = TryGetSpinnedIcon(reelIndex, enumerationIndex);
            if (icon != -1)
            {
                if (reelIndex == 1)
                {
                    if (IsPreTop(icon))
                    {
                        _isLongOnTop = true;
                    }
                    else
                    {
                        _isLongOnTop = false;
                    }
                }

                return icon;
            }

            // 0 is returned when no source produced a symbol.
            return 0;
        }

        /// <summary>
        /// Finds which line position holds this index in MappedWinIndex and uses that position to
        /// read WinTapes. With MappedWinIndex[r] = {0, 1, 2}, index 2 reads WinTapes[r][2]. An
        /// index that was never stopped gives -1.
        /// </summary>
        private int TryGetWinIcon(int reelIndex, uint entityEnumerationIndex)
        {
            var iconMapIndex = -1;
            var result = -1;
            if (MappedWinIndex[reelIndex] != null)
                iconMapIndex = Array.FindIndex(MappedWinIndex[reelIndex], arg => arg == entityEnumerationIndex);

            if (iconMapIndex != -1)
            {
                result = WinTapes[reelIndex][iconMapIndex];
            }

            return result;
        }

        /// <summary>
        /// The key wraps around the reel's own strip. With 20 entries, index 23 gives key 3, which
        /// is read from the reversed strip.
        /// </summary>
        private int TryGetSpinnedIcon(int reelIndex, uint entityEnumerationIndex)
        {
            // Берем иконку
            var key = (int)(entityEnumerationIndex % _spinedReels[reelIndex].Count);

            // A reel in a linked group reads the strip of the group's lowest reel.
            if (ReelsSubstitution.Any() && ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
            {
                var subsKey = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex)).Key;
                var minReelIndex = subsKey.Min();

                if (reelIndex == minReelIndex)
                {
                    // The lowest reel stores its key, so the other reels in the group show the
                    // same row.
                    ReelsSubstitution[subsKey] = key;
                }
                else
                {
                    // Until the lowest reel has stored a key, a linked reel keeps its own key.
                    key = ReelsSubstitution[subsKey] ?? key;
                }

                reelIndex = minReelIndex;
            }

            // The key was wrapped on the requesting reel's strip. If the lowest reel's strip is
            // shorter, it can fall outside, and -1 is returned.
            if (key < _spinedReels[reelIndex].Count)
            {
                return SpinedReels(reelIndex, key);
            }

            return -1;
        }

        public override void SetMappedWinIndex(int reel, int line, uint enumerationId)
        {
            _reelMask[reel] |= 1 << line;

            // The slots are created on first use, one per visible line, and are reused by later
            // stops.
            if (MappedWinIndex[reel] == null)
                MappedWinIndex[reel] = new uint[LineCount];

            MappedWinIndex[reel][line] = enumerationId;

            if (_reelMask[reel] == _fullReelMask)
            {
                _reelMask[reel] = 0;
                MapLongIcons(reel);
            }
        }

        /// <summary>
        /// Writes into this class's own map, which is the one GetNext reads here.
        /// </summary>
        public override void MapSpinedLongIcons(int reelIndex, int enumerationIndex, int direction, int icon)
        {
            if(IsLong(icon))
            {
                if (_map != null && _map.Length > reelIndex)
                {
                    var length = _longIcons
                        .FirstOrDefault(x => x.IconIndex == icon / 100)
                        .Length;

                    // Example for a tail moving up: 302 of a 3-cell symbol at index 5 writes 301
                    // at 6 and 300 at 7.
                    for (var i = 1; i < length; ++i)
                    {
                        if (IsHead(icon) && direction < 0)
                        {
                            _map[reelIndex][enumerationIndex - i] = icon + i;
                        }

                        if (IsTail(icon) && direction > 0)
                        {
                            _map[reelIndex][enumerationIndex + i] = icon - i;
                        }
                    }
                }
            }
        }

        #region Private

        /// <summary>
        /// Rebuilds only this class's map; MappedWinIndex is shared with the base class.
        /// </summary>
        private void MapLongIcons(int reel)
        {
            // Clearing first keeps cells laid out for an earlier stop from leaking into this one.
            _map[reel].Clear();
            MapFeatureIcons(reel, _longIconLength);
            MapTopLongIcons(reel);
            MapBottomLongIcons(reel);
        }

        private void MapFeatureIcons(int reel, int additionalLinesCount)
        {
            // On a current feature reel, the _longIconLength cells above the top stopped row are
            // copied from the spinning strip. With top index 0 and a longest length of 3, these
            // are indexes 1 to 3.
            if (_currentFeatureReelIndex.Any(cfri => cfri == reel))
            {                
                var middle = MappedWinIndex[reel].First();

                for (uint i = 1; i <= additionalLinesCount; i++)
                {
                    var icon = TryGetSpinnedIcon(reel, middle + i);
                    if (icon != -1)
                    {
                        _map[reel][(int)(middle + i)] = icon;
                    }
                }                
            }

            // On a reel that becomes a feature reel next, the same cells are taken from the
            // wrapping feature strip instead.
            if (NextFeatureReelIndex.Any(nfri => nfri == reel))
            {
                var middle = MappedWinIndex[reel].First();
                for (uint i = 1; i <= additionalLinesCount; i++)
                {
                    var key = (int)((middle + i) % _featureReel.Count);
                    _map[reel][(int)(middle + i)] = _featureReel[key];
                }
            }
        }

        private void MapTopLongIcons(int reel)
        {
            var middle = MappedWinIndex[reel].First();
            var firstIcon = TryGetWinIcon(reel, middle);
            uint topCount = 0;
            var topIndex = middle;

            if (IsLong(firstIcon))
            {
                var firstLength = _longIcons.FirstOrDefault(x => x.IconIndex == firstIcon / 100).Length;

                // 302 of a 3-cell symbol gives topCount 2, so the overhang ends at middle + 2.
                topCount = (uint)((firstIcon % 100) % firstLength);
                topIndex = middle + topCount;
            }

            // Reads what the strip holds where the overhang ends, to check whether another long
            // symbol would be cut off there.
            var spinnedIcon = TryGetSpinnedIcon(reel, topIndex);

            if (IsLong(spinnedIcon))
            {
                var length = _longIcons.FirstOrDefault(x => x.IconIndex == spinnedIcon / 100).Length;
                // A strip symbol 301 gives count 1, so only cell topIndex + 1 is replaced.
                var count = (uint)((spinnedIcon % 100) % length);

                for (var i = 1; i <= count; i++)
                {
                    // Each overhang cell is copied from the cell count positions higher when that
                    // cell is already mapped; otherwise it gets symbol 50.
                    _map[reel][(int)topIndex + i] = _map[reel].ContainsKey((int)topIndex + i + (int)count) ? _map[reel][(int)topIndex + i + (int)count] : 50;
                }
            }

            // For a single-cell symbol topCount is 0, and this only rewrites the top row with its
            // own win symbol.
            for (var i = 0; i <= topCount; i++)
            {
                _map[reel][(int)middle + i] = firstIcon;
                firstIcon--;
            }
        }

        /// <summary>
        /// Uses the bottom stopped row, the last line, and the symbol that stopped there.
        /// </summary>
        private void MapBottomLongIcons(int reel)
        {
            var middle = MappedWinIndex[reel].Last();
            var lastIcon = TryGetWinIcon(reel, middle);
            uint bottomCount = 0;
            var bottomIndex = middle;

            if (IsLong(lastIcon))
            {
                var lastLength = _longIcons.FirstOrDefault(x => x.IconIndex == lastIcon / 100).Length;

                // 300 of a 3-cell symbol gives 2, 301 gives 1 and 302 gives 0. The overhang ends
                // at middle minus that count.
                bottomCount = (uint)(lastLength - (lastIcon % 100) % lastLength - 1);
                bottomIndex = middle - bottomCount;
            }

            var spinnedIcon = TryGetSpinnedIcon(reel, bottomIndex);

            if (IsLong(spinnedIcon))
            {
                var length = _longIcons.FirstOrDefault(x => x.IconIndex == spinnedIcon / 100).Length;
                var count = (uint)((spinnedIcon % 100) % length);

                // The strip's long symbol continues below for length - count - 1 cells. A 300 of a
                // 3-cell symbol fills 2 cells below bottomIndex.
                for (var i = 1; i <= length - count - 1; i++)
                {
                    // Cells below are copied from the cell count positions lower when mapped;
                    // otherwise they get symbol 50.
                    _map[reel][(int)bottomIndex - i] = _map[reel].ContainsKey((int)bottomIndex - i - (int)count) ? _map[reel][(int)bottomIndex - i - (int)count] : 50;
                }
            }

            // 300 at the bottom row gives 301 and 302 on the two cells below it.
            for (var i = 0; i <= bottomCount; i++)
            {
                _map[reel][(int)middle - i] = lastIcon;
                lastIcon++;
            }
        }

        /// <summary>
        /// Unlike the base version there is no random draw: feature reels get the first feature
        /// symbol and all other reels always get 50.
        /// </summary>
        private int GetRandomRegularIcon(int reelIndex)
        {
            if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                return _featureReel.First();
            }

            int icon;

            icon = 50;

            return icon;
        }

        /// <summary>
        /// Segment offset 0 marks the head. Unlike IsTop, the offset is not reduced by the symbol's
        /// length.
        /// </summary>
        public override bool IsHead(int icon)
        {
            return IsLong(icon) && (icon % 100) == 0;
        }

        /// <summary>
        /// The segment offset must equal length - 1. For a 4-cell symbol 5 that is 503.
        /// </summary>
        public override bool IsTail(int icon)
        {
            var length = _longIcons
                .FirstOrDefault(x => x.IconIndex == icon / 100)
                .Length;

            return IsLong(icon) && (icon % 100) == length - 1;
        }
        /// <summary>
        /// True for segment 0 of a long symbol. Single-cell symbols use length 1 and always return
        /// false.
        /// </summary>
        public bool IsTop(int icon)
        {
            // Single-cell symbols skip the length lookup by using 1.
            var length = IsLong(icon) ? _longIcons
                .FirstOrDefault(x => x.IconIndex == icon / 100)
                .Length : 1;

            return IsLong(icon) && (icon % 100) % length == 0;
        }

        /// <summary>
        /// True for segment 1, the second segment from the top, which is what raises IsLongOnTop.
        /// </summary>
        public bool IsPreTop(int icon)
        {
            var length = IsLong(icon) ? _longIcons
                .FirstOrDefault(x => x.IconIndex == icon / 100)
                .Length : 1;

            return IsLong(icon) && (icon % 100) % length == 1;
        }

        /// <summary>
        /// True for the last segment, e.g. offset 2 for a 3-cell symbol.
        /// </summary>
        public bool IsBot(int icon)
        {
            var length = IsLong(icon) ? _longIcons
                .FirstOrDefault(x => x.IconIndex == icon / 100)
                .Length : 1;

            return IsLong(icon) && (icon % 100) % length == length - 1;
        }

        /// <summary>
        /// The fallback symbol 50 is at most 100, so every rule here treats it as single-cell.
        /// </summary>
        public override bool IsLong(int icon)
        {
            return icon > 100;
        }

        #endregion
    }
}
