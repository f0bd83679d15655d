/*
 * Supplies the icon for each reel position while reels spin and stop, keeping multi-cell long
 * icons whole around the win window. A long icon is encoded as its `IconIndex` * 100 plus its
 * segment offset, and any value above 100 counts as long. `SetMappedWinIndex` records which
 * enumeration index holds each win row. Once a reel's lines are all recorded, `MapLongIcons` fills
 * `_map` with forced icons: feature icons first, then the segments that complete long icons at the
 * top and bottom of the window. `GetNext` looks in this order: win tapes, then `_map`, then the
 * feature reel, then the spun tape. While `IsStopping` is true, outside free spins named
 * "freeRespin", tracked `IconIds` can be swapped for `ReplaceIdByReel` or `ReplaceId`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;


namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class LongStoppingIconEnumerator : IconEnumerator, ILongIconEnumerator
    {
        /// <summary>
        /// One bit per line. For example, 3 lines give (1 &lt;&lt; 3) - 1 = 7.
        /// </summary>
        protected readonly int _fullReelMask;
        /// <summary>
        /// Per-reel masks built from custom line lists. For example, lines {0,2} give 1 | 4 = 5, so
        /// that reel is complete after only those two lines.
        /// </summary>
        protected readonly Dictionary<int, int> _customFullReelMask;
        protected readonly int[] _reelMask;
        protected readonly int _longIconLength;
        protected readonly uint _reelCount;
        /// <summary>
        /// For each reel, maps an enumeration index to a forced icon. A stored -1 is treated as a
        /// position to fill with a replacement id.
        /// </summary>
        protected readonly Dictionary<int, int>[] _map;
        protected readonly List<IconDescr> _longIcons;
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        public List<int>IconIds { get; }
        /// <summary>
        /// A value of -1 turns off this replacement. `ReplaceIdByReel` entries are checked first
        /// and use -1 the same way per reel. A null `ReplaceOnReels` lets replacement apply on
        /// every reel.
        /// </summary>
        public int ReplaceId { get; set; }
        public List<int> ReplaceIdByReel { get; set; }
        protected int DefaultReplaceId { get; set; }
        public List<int> ReplaceOnReels { get; set; }
        protected readonly Random _random = new Random();
        public bool IsStopping { get; set; }

        public LongStoppingIconEnumerator(GameStateMachine<ISpinResponse> gameStateMachine, uint reelCount, uint lineCount, List<IconDescr> longIcons, List<int> iconIds, int replaceId = 6, Dictionary<int, List<int>> customLineSet = null)
            : base(reelCount, lineCount)
        {
            _gameStateMachine = gameStateMachine;
            ReplaceId = replaceId;
            DefaultReplaceId = replaceId;
            IconIds = iconIds;
            _reelMask = new int[(int) reelCount];
            _reelCount = reelCount;
            _customFullReelMask = customLineSet?.ToDictionary(pair => pair.Key, pair => pair.Value.Aggregate(0, (mask, line) => mask | 1 << line));
            _fullReelMask = (1 << (int) lineCount) - 1;
            _longIcons = longIcons;
            _longIconLength = longIcons.Any() ? longIcons.Select(p => p.Length).Max() : 0;
            _map = new Dictionary<int, int>[reelCount];
            for (int i = 0; i < reelCount; i++)
                _map[i] = new Dictionary<int, int>();
        }

        public void ResetReplaceIdToDefault()
        {
            ReplaceId = DefaultReplaceId;
        }

        public void SetCustomReplaceId(int replaceId)
        {
            ReplaceId = replaceId;
        }

        /// <summary>
        /// Reads the tape from its end, so index 0 returns the last element. For example, [a,b,c]
        /// with index 0 gives c.
        /// </summary>
        protected int SpinedReels(int reelIndex, int index)
        {
            var id = _spinedReels[reelIndex].Reverse().ElementAt(index);

            return id;
        }

        public override void SetInitialReels(IList<IList<int>> initialReels)
        {
            base.SetInitialReels(initialReels);

            // Each reel's initial column is also passed to `SetWinTapes`, so `TryGetWinIcon` can
            // return it before any spin result exists.
            for (var reel = 0; reel < _reelCount; reel++)
                SetWinTapes(reel, initialReels[reel]);
        }

        public override int GetInitial(int reelIndex, uint entityEnumerationIndex)
        {
            // Index i below `LineCount` is registered as line i. Once every line is registered,
            // the reel's long icons are mapped, and negative base results are swapped for a random
            // non-long icon.
            if (entityEnumerationIndex < LineCount)
                SetMappedWinIndex(reelIndex, (int) entityEnumerationIndex, entityEnumerationIndex);

            var winIcon = base.GetInitial(reelIndex, entityEnumerationIndex);
            return winIcon >= 0 ? winIcon : GetRandomRegularIcon(reelIndex);
        }

        public override int GetNext(int reelIndex, uint enumerationIndex)
        {
            // Before any spun tapes exist, every position shows icon 0.
            if (_spinedReels.Count <= 0)
                return 0;

            var icon = TryGetWinIcon(reelIndex, enumerationIndex);
            if (icon != -1)
            {
                return icon;
            }
            if (_map != null && _map[reelIndex] != null && _map[reelIndex].TryGetValue((int)enumerationIndex, out icon))
            {
                // Replacement applies only while stopping or for a -1 entry, and never during free
                // spins named "freeRespin". The per-reel id takes precedence over `ReplaceId` for
                // non-long icons.
                if ((IsStopping || icon == -1) && !(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    if ( (icon == -1 || !IsLong(icon)) && ReplaceIdByReel != null && ReplaceIdByReel.Count > reelIndex &&ReplaceIdByReel[reelIndex] != -1)
                    {
                        return ReplaceIdByReel[reelIndex];
                    }

                    if (icon == -1 || (!IsLong(icon) && IconIds != null && IconIds.Contains(icon) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex))))
                    {
                        if (ReplaceId != -1)
                        {
                            return ReplaceId;
                        }
                    }
                }
                // A forced icon that was not replaced is returned as is. A -1 that was not
                // replaced falls through to the feature reel and spun tape.
                if (icon != -1)
                {
                    return icon;
                }
            }
            if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                // Feature reels cycle through `_featureReel` by index. For example, index 7 on a
                // 3-icon feature reel gives entry 1.
                var frIndex = (int) (enumerationIndex % (uint) _featureReel.Count);
                return _featureReel[frIndex];
            }
            icon = TryGetSpinnedIcon(reelIndex, enumerationIndex);
            if (icon != -1)
            {
                if (IsStopping && !(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    // On spun icons, replacement happens only at the index one after the first
                    // mapped win index or one before the last one. For a window {10,11,12}, that
                    // is index 11.
                    if ((icon == -1 || !IsLong(icon)) && ReplaceIdByReel != null && ReplaceIdByReel.Count > reelIndex && ReplaceIdByReel[reelIndex] != -1 &&
                        (MappedWinIndex[reelIndex].First() == enumerationIndex-1 || MappedWinIndex[reelIndex].Last() == enumerationIndex+1))
                    {
                        return ReplaceIdByReel[reelIndex];
                    }

                    if (IconIds != null && IconIds.Contains(icon) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex))&&
                        (MappedWinIndex[reelIndex].First() == enumerationIndex-1 || MappedWinIndex[reelIndex].Last() == enumerationIndex+1))

                    {
                        if (ReplaceId != -1)
                        {
                            return ReplaceId;
                        }
                    }
                }
                return icon;
            }
            return 0;
        }

        /// <summary>
        /// Finds the line that `entityEnumerationIndex` was mapped to and returns that row of the
        /// win tape, or -1 when it is not mapped. For example, {10,11,12} with index 11 selects row
        /// 1.
        /// </summary>
        protected int TryGetWinIcon(int reelIndex, uint entityEnumerationIndex)
        {
            var icon = -1;
            var tapeIndex = -1;
            if (MappedWinIndex[reelIndex] != null)
                tapeIndex = Array.FindIndex(MappedWinIndex[reelIndex], (uint arg) => arg == entityEnumerationIndex);
            if (tapeIndex != -1)
            {
                icon = WinTapes[reelIndex][tapeIndex];
            }
            return icon;
        }
        
        protected int TryGetSpinnedIcon(int reelIndex, uint entityEnumerationIndex)
        {
            // The index wraps around the tape length, so any enumeration index reads a valid
            // position on this reel's own tape.
            var iconIndex = (int)(entityEnumerationIndex % _spinedReels[reelIndex].Count);

            // Reels in one substitution group show the same icons. The lowest reel stores its
            // position, and the others reuse it, or their own position while it is null, and read
            // from the lowest reel's tape.
            if (ReelsSubstitution.Any() && ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
            {
                var tempLists = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex)).Key;
                var minValue = tempLists.Min();

                if (reelIndex == minValue)
                {
                    ReelsSubstitution[tempLists] = iconIndex;
                }
                else
                {
                    iconIndex = ReelsSubstitution[tempLists] ?? iconIndex;
                }

                reelIndex = minValue;
            }

            // After the switch to the lowest reel, the position can exceed that reel's tape
            // length, which returns -1.
            return iconIndex < _spinedReels[reelIndex].Count ? SpinedReels(reelIndex, iconIndex) : -1;
        }

        public override void SetMappedWinIndex(int reel, int line, uint enumerationId)
        {
            // Lines can arrive in any order. The reel counts as complete only when its mask equals
            // the full mask. The mask is then reset so the next window starts empty, and
            // `MapLongIcons` runs once per completed window.
            _reelMask[reel] |= 1 << line; // Fill the i-bit value flug to "1".

            if (MappedWinIndex[reel] == null)
                MappedWinIndex[reel] = new uint[LineCount];

            MappedWinIndex[reel][line] = enumerationId;

            int fullReelMask;
            if (_customFullReelMask == null || !_customFullReelMask.TryGetValue(reel, out fullReelMask))
                fullReelMask = _fullReelMask;

            if (_reelMask[reel] == fullReelMask)
            {
                _reelMask[reel] = 0;
                MapLongIcons(reel);
            }
        }

        /// <summary>
        /// `icon / 100` must match an entry in `_longIcons`. A head met while moving downward
        /// writes its following segments below it. For example, 1200 of length 3 at index 50 sets
        /// 49 to 1201 and 48 to 1202. A tail moving upward writes the earlier segments above it.
        /// </summary>
        public virtual void MapSpinedLongIcons(int reelIndex, int enumerationIndex, int direction, int icon)
        {
            if (IsLong(icon))
            {
                if (_map != null && _map.Length > reelIndex)
                {
                    var values = _longIcons.FirstOrDefault(x => x.IconIndex == icon / 100).Length;

                    for (int i = 1; i < values; i++)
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

        /// <summary>
        /// Only this reel's map is cleared, but every reel's line mask is reset.
        /// </summary>
        public void CleareMapedIcons(int reel)
        {
            _map[reel].Clear();
            for (int i = 0; i < _reelMask.Length; i++)
            {
                _reelMask[i] = 0;
            }
        }

        /// <summary>
        /// Later steps overwrite earlier ones at the same index, so the long icons from the win
        /// tape take precedence over feature fill.
        /// </summary>
        protected void MapLongIcons(int reel)
        {
            _map[reel].Clear();
            MapFeatureIcons(reel, _longIconLength);
            MapTopLongIcons(reel);
            MapBottomLongIcons(reel);
        }

        protected void MapFeatureIcons(int reel, int additionalLinesCount)
        {
            if (_currentFeatureReelIndex.Any(cfri => cfri == reel))
            {
                // Current feature reels pre-fill the cells after the first win index from the spun
                // tape. Next feature reels fill them from the feature reel, cycled by index.
                var minIndex = MappedWinIndex[reel].First();
                for (uint index = 1; index <= additionalLinesCount; index++)
                {
                    var icon = TryGetSpinnedIcon(reel, minIndex + index);
                    if (icon != -1)
                    {
                        _map[reel][(int)minIndex + (int)index] = icon;
                    }
                }
            }

            if (NextFeatureReelIndex.Any(nfri => nfri == reel))
            {
                var minIndex = MappedWinIndex[reel].First();
                for (uint index = 1; index <= additionalLinesCount; index++)
                {
                    var frIndex = (int) ((minIndex + index) % (uint) _featureReel.Count);
                    _map[reel][(int)minIndex + (int)index] = _featureReel[frIndex];
                }
            }
        }

        protected void MapTopLongIcons(int reel)
        {
            var minIndex = MappedWinIndex[reel].First();
            var firstIcon = TryGetWinIcon(reel, minIndex);

            uint remainderSymbolsCountInWinIcon = 0;
            var startIndex = minIndex;

            if (IsLong(firstIcon))
            {
                var length = _longIcons.FirstOrDefault(x => x.IconIndex == firstIcon / 100).Length;
                // The offset of the first win segment, taken modulo the icon's length, gives how
                // many cells the icon continues upward. For example, with 1202 and length 3,
                // 202... here 1202 % 100 = 2 and 2 % 3 = 2, so `startIndex` = min + 2.
                remainderSymbolsCountInWinIcon = (uint) (firstIcon % 100 % length);
                startIndex = minIndex + remainderSymbolsCountInWinIcon;
            }

            var startIcon = TryGetSpinnedIcon(reel, startIndex);
            // If the spun tape has a long icon where the win icon ends, its leftover cells above
            // are overwritten with regular icons so no partial long icon shows.
            if (IsLong(startIcon))
            {
                var startRemainder = (uint) (startIcon % 100);
                for (int i = 1; i <= startRemainder; i++)
                {
                    _map[reel][(int)startIndex + i] = GetRandomRegularIcon(reel);
                }
            }

            for (int i = 0; i <= remainderSymbolsCountInWinIcon; i++)
            {
                // This writes 1202, 1201, 1200 at min, min+1, min+2, which completes the long icon
                // above the window.
                _map[reel][(int)minIndex + i] = firstIcon;
                firstIcon--;
            }
        }

        protected void MapBottomLongIcons(int reel)
        {
            try
            {
                var maxIndex = MappedWinIndex[reel].Last();
                var lastIcon = TryGetWinIcon(reel, maxIndex);

                uint remainderSymbolsCountInWinIcon = 0;
                var startIndex = maxIndex;
                if (IsLong(lastIcon))
                {
                    var length = _longIcons.FirstOrDefault(x => x.IconIndex == lastIcon / 100).Length;
                    // Cells remaining below the last win segment: length - offset - 1. For
                    // example, 1200 with length 3 gives 2, so `startIndex` = max - 2 and the
                    // writes are 1200, 1201, 1202 at max, max-1, max-2.
                    remainderSymbolsCountInWinIcon = (uint)(length - lastIcon % 100 % length - 1);
                    startIndex = maxIndex - remainderSymbolsCountInWinIcon;
                }

                var startIcon = TryGetSpinnedIcon(reel, startIndex);
                if (IsLong(startIcon))
                {
                    var startRemainder = (uint) (startIcon % 100);
                    var length = _longIcons.FirstOrDefault(x => x.IconIndex == startIcon / 100).Length;
                    for (int i = 1; i <= length - (int) startRemainder - 1; i++)
                    {
                        _map[reel][(int)startIndex - i] = GetRandomRegularIcon(reel);
                    }
                }

                for (int i = 0; i <= remainderSymbolsCountInWinIcon; i++)
                {
                    _map[reel][(int)maxIndex - i] = lastIcon;
                    lastIcon++;
                }
            }
            catch (Exception)
            {
                
            }
        }

        protected int GetRandomRegularIcon(int reelIndex)
        {
            if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                // Feature reels always return their first feature icon rather than a random one.
                return _featureReel.First();
            }

            //should not reach an end as LongIcons have singular lenghts.
            int spinnedIcon;
            do
            {
                // Draws from this reel's spun tape until it gets a non-long icon.
                var i = _random.Next(_spinedReels[reelIndex].Count);
                spinnedIcon = _spinedReels[reelIndex][i];
            } while (IsLong(spinnedIcon));
            return spinnedIcon;
        }

        public virtual bool IsHead(int icon)
        {
            // A head has segment offset 0, and a tail has offset length - 1.
            return IsLong(icon) && icon % 100 == 0;
        }

        public virtual bool IsTail(int icon)
        {
            var length = _longIcons.FirstOrDefault(x => x.IconIndex == icon / 100).Length;
            return IsLong(icon) && icon % 100 == length - 1;
        }

        public virtual bool IsLong(int icon)
        {
            // Exactly 100 does not count as long. Only values of 101 or more do.
            return icon > 100;
        }
    }
}
