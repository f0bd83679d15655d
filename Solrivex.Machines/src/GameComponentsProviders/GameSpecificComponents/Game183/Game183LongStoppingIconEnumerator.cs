/*
 * Supplies the icon for each reel position while reels spin and stop, drawing on result tapes,
 * cached long-icon segments, feature reels and the spinning strips. SetMappedWinIndex records
 * which enumeration index sits on each line. Once a reel's lines are all known, MapLongIcons fills
 * that reel's map so long icons at the window edges are completed and cut ones are covered.
 * GetNext then resolves a position in a fixed order: win tape, map, feature reel, spinning strip.
 * While IsStopping is set outside the "freeRespin" round, chosen icons may be swapped for
 * ReplaceIdByReel or ReplaceId.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
    using System.Collections.Generic;
    using System.Linq;

    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    using reelengine.pcl.src.GameComponents;


    public class Game183LongStoppingIconEnumerator : IconEnumerator, ILongIconEnumerator
    {
        protected readonly int                                    _fullReelMask;
        protected readonly int[]                                  _reelMask;
        /// <summary>
        /// Length of the longest long icon, or 0 with none; MapFeatureIcons fills this many
        /// positions after the first win index.
        /// </summary>
        protected readonly int                                    _longIconLength;
        protected readonly uint                                   _reelCount;
        /// <summary>
        /// Per reel, a map from enumeration index to icon, filled by MapLongIcons and
        /// MapSpinedLongIcons and read by GetNext before the feature and spinning reels.
        /// </summary>
        protected readonly Dictionary<int, int>[]                 _map;
        /// <summary>
        /// Long icon ids are IconIndex * 100 plus the segment, and only ids above 100 count as
        /// long; for example 302 is segment 2 of the descriptor whose IconIndex is 3.
        /// </summary>
        protected readonly List<IconDescr>                        _longIcons;
        protected          GameStateMachine<ISpinResponse>        _gameStateMachine;
        protected          IList<IList<int>>                      _featureReels;
        protected readonly System.Random                          _random = new System.Random();
        private            Game183ReelsReplacerComponent          _reelsReplacer;
        public             uint[][]                               SavedWinIndex => MappedWinIndex;
        public             List<int>                              IconIds { get; }
        /// <summary>
        /// Substitute icon used while stopping, where -1 disables it; it starts as the
        /// constructor's replaceId, and ResetReplaceIdToDefault restores that value.
        /// </summary>
        public             int                                    ReplaceId { get; set; }
        /// <summary>
        /// Per-reel substitute that takes precedence over ReplaceId for non-long icons; a null
        /// list, a list shorter than the reel or an entry of -1 leaves that reel to ReplaceId.
        /// </summary>
        public             List<int>                              ReplaceIdByReel { get; set; }
        protected          int                                    DefaultReplaceId { get; set; }
        public             List<int>                              ReplaceOnReels { get; set; }
        public             bool                                   IsStopping { get; set; }

        public Game183LongStoppingIconEnumerator(GameStateMachine<ISpinResponse> gameStateMachine, uint reelCount, uint lineCount, List<IconDescr> longIcons, List<int> iconIds,  Game183ReelsReplacerComponent reelsReplacer, int replaceId = 6) : base(reelCount, lineCount)
        {
            _reelsReplacer    = reelsReplacer;
            _gameStateMachine = gameStateMachine;
            ReplaceId         = replaceId;
            DefaultReplaceId  = replaceId;
            IconIds           = iconIds;
            _reelMask         = new int[reelCount];
            _reelCount        = reelCount;
            _fullReelMask     = (1 << (int)lineCount) - 1;
            _longIcons        = longIcons;
            _longIconLength   = longIcons.Any() ? longIcons.Select(p => p.Length).Max() : 0;
            _map              = new Dictionary<int, int>[reelCount];
            for (int reelIndex = 0; reelIndex < reelCount; reelIndex++)
            {
                _map[reelIndex] = new Dictionary<int, int>();
            }
        }

        public void SetCurrentFeatureReelIndex(List<int> currentFeatureReelIndex)
        {
            _currentFeatureReelIndex = currentFeatureReelIndex;
        }

        public void AddCurrentFeatureReelIndex(int currentFeatureReelIndex)
        {
            if (_currentFeatureReelIndex != null && _currentFeatureReelIndex.Contains(currentFeatureReelIndex) == false)
            {
                _currentFeatureReelIndex.Add(currentFeatureReelIndex);
            }
        }

        public void SetFeatureReels(IList<IList<int>> featureReel)
        {
            _featureReels = featureReel;
        }

        public void ResetReplaceIdToDefault()
        {
            ReplaceId = DefaultReplaceId;
        }

        public void SetCustomReplaceId(int replaceId)
        {
            ReplaceId = replaceId;
        }

        protected int SpinedReels(int reelIndex, int index)
        {
            return _spinedReels[reelIndex].ElementAt(index);
        }

        public override void SetInitialReels(IList<IList<int>> initialReels)
        {
            base.SetInitialReels(initialReels);

            for (int i = 0; i < _reelCount; i++)
            {
                SetWinTapes(i, (initialReels[i]));
            }
        }

        public override int GetInitial(int reelIndex, uint entityEnumerationIndex)
        {
            if (entityEnumerationIndex < LineCount)
            {
                SetMappedWinIndex(reelIndex, (int)entityEnumerationIndex, entityEnumerationIndex);
            }

            int icon = base.GetInitial(reelIndex, entityEnumerationIndex);

            // A negative icon from the base is replaced by a random non-long icon from the reel.
            return icon >= 0 ? icon : GetRandomRegularIcon(reelIndex);
        }

        public override int GetNext(int reelIndex, uint enumerationIndex)
        {
            // Before any spinning reels exist, every position returns icon 0.
            if (_spinedReels.Count <= 0) return 0;

            // A position mapped to a visible line takes the result tape ahead of every override
            // below.
            int icon = TryGetWinIcon(reelIndex, enumerationIndex);
            if (icon != -1)
            {
                return icon;
            }
            
            if (_map != null && _map[reelIndex] != null && _map[reelIndex].TryGetValue((int)enumerationIndex, out icon))
            {
                // Substitution from the map applies while IsStopping is set or when the map holds
                // -1, and never during the "freeRespin" free spins round.
                if ((IsStopping || icon == -1) && (_gameStateMachine.CurrentResponse.IsFreeSpins == false || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin"))
                {
                    if ((icon == -1 || IsLong(icon) == false) && ReplaceIdByReel != null && ReplaceIdByReel.Count > reelIndex && ReplaceIdByReel[reelIndex] != -1)
                    {
                        return ReplaceIdByReel[reelIndex];
                    }
                    
                    // A -1 entry takes ReplaceId; a regular icon does so only if it is in IconIds
                    // and ReplaceOnReels is null or contains the reel. A ReplaceId of -1 falls
                    // through.
                    if (icon == -1 || (IsLong(icon) == false && IconIds != null && IconIds.Contains(icon) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex))))
                    {
                        if (ReplaceId != -1)
                        {
                            return ReplaceId;
                        }
                    }
                }
                
                // A -1 entry with no substitute is not returned, so the position falls through to
                // the feature and spinning reels.
                if (icon != -1)
                {
                    return icon;
                }
            }

            // A reel currently showing a feature reel cycles through it by enumeration index; for
            // example, index 7 on a 5-icon feature reel gives element 2.
            if(_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                int iconIndexFR = (int)(enumerationIndex % _featureReels[reelIndex].Count);
                return _featureReels[reelIndex][iconIndexFR];
            }

            icon = TryGetSpinnedIcon(reelIndex, enumerationIndex);
            if (icon != -1)
            {
                // While stopping outside "freeRespin", spinning icons are substituted only at the
                // index right after the first mapped win index or right before the last one.
                if (IsStopping && (_gameStateMachine.CurrentResponse.IsFreeSpins == false || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin"))
                {
                    if ((icon == -1 || IsLong(icon) == false) && ReplaceIdByReel != null && ReplaceIdByReel.Count > reelIndex && ReplaceIdByReel[reelIndex] != -1 && (MappedWinIndex[reelIndex].First() == enumerationIndex - 1 || MappedWinIndex[reelIndex].Last() == enumerationIndex + 1))
                    {
                        return ReplaceIdByReel[reelIndex];
                    }

                    if (IconIds != null && IconIds.Contains(icon) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)) && (MappedWinIndex[reelIndex].First() == enumerationIndex - 1 || MappedWinIndex[reelIndex].Last() == enumerationIndex + 1))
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

        public void ClearFeatureReels()
        {
            if (_featureReels != null)
            {
                _featureReels = null;
            }
        }

        public int[][] GetFeatureReels()
        {
            // The cast succeeds only when the lists passed to SetFeatureReels form an int[][];
            // after ClearFeatureReels it returns null.
            return (int[][])_featureReels;
        }

        protected int TryGetWinIcon(int reelIndex, uint entityEnumerationIndex)
        {
            int mappedEnumerationIndex = -1;
            int icon                   = -1;

            if (MappedWinIndex[reelIndex] != null)
                mappedEnumerationIndex = System.Array.FindIndex(MappedWinIndex[reelIndex], arg => arg == entityEnumerationIndex);

            // The position found in the array is the line; for example, MappedWinIndex[2] = {40,
            // 41, 42} and index 41 read WinTapes[2][1]. An unmapped index returns -1.
            if (mappedEnumerationIndex != -1)
            {
                icon = WinTapes[reelIndex][mappedEnumerationIndex];
            }
            
            return icon;
        }

        protected int TryGetSpinnedIcon(int reelIndex, uint entityEnumerationIndex)
        {
            // Wraps around the strip; for example, index 25 on a 20-icon strip reads position 5.
            int iconIndex = (int)(entityEnumerationIndex % _spinedReels[reelIndex].Count);
            // Reels grouped in ReelsSubstitution show the strip of the group's lowest reel. That
            // reel stores its position and the others reuse it, using their own until one is
            // stored, so the lowest reel must be enumerated first for them to line up.
            if (ReelsSubstitution.Any() && ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
            {
                var collection = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex)).Key;
                var minValue = collection.Min();
                if (reelIndex == minValue)
                {
                    ReelsSubstitution[collection] = iconIndex;
                }
                else
                {
                    iconIndex = ReelsSubstitution[collection] ?? iconIndex;
                }
                reelIndex = minValue;
            }

            // The wrapped position came from this reel's strip length, so after switching to the
            // group's lowest reel it may exceed that strip; in that case -1 is returned.
            if (iconIndex < _spinedReels[reelIndex].Count)
            {
                return SpinedReels(reelIndex, iconIndex);
            }

            return -1;
        }

        public override void SetMappedWinIndex(int reel, int line, uint enumerationId)
        {
            _reelMask[reel] |= 1 << line;

            if (MappedWinIndex[reel] == null)
                MappedWinIndex[reel] = new uint[LineCount];
            
            MappedWinIndex[reel][line] = enumerationId;
            // Once every line of the reel is known, the mask is cleared for the next pass and the
            // long icons around the window are mapped.
            if (_reelMask[reel] == _fullReelMask)
            {
                _reelMask[reel] = 0;
                MapLongIcons(reel);
            }

            _reelsReplacer.ReplaceReels(reel, line);
        }

        public virtual void MapSpinedLongIcons(int reelIndex, int enumerationIndex, int direction, int icon)
        {
            if (IsLong(icon) && _map != null && _map.Length > reelIndex)
            {
                int length = _longIcons.FirstOrDefault(x => x.IconIndex == icon / 100).Length;

                // A head with negative direction pins the following segments at lower indexes, and
                // a tail with positive direction pins the earlier ones at higher indexes. For
                // example, head 300 of length 3 at index 50 writes 301 at 49 and 302 at 48.
                for (int i = 1; i < length; i++)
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

        public void CleareMapedIcons(int reel)
        {
            // Only this reel's map is cleared, but the line masks of all reels are reset.
            _map[reel].Clear();
            for(var i = 0; i < _reelMask.Length; i++){
                _reelMask[i] = 0;
            }
        }

        protected void MapLongIcons(int reel)
        {
            // Later steps overwrite earlier ones at shared indexes, so bottom-edge entries
            // override top-edge ones, and both override feature icons.
            _map[reel].Clear();
            MapFeatureIcons(reel, _longIconLength);
            MapTopLongIcons(reel);
            MapBottomLongIcons(reel);
        }

        protected void MapFeatureIcons(int reel, int additionalLinesCount)
        {
            // A current feature reel caches its spinning icons for the positions after the first
            // win index, while a reel in NextFeatureReelIndex takes them from _featureReel,
            // indexed by enumeration index modulo its length.
            if (_currentFeatureReelIndex.Any(cfri => cfri == reel))
            {
                var firstSpinedEnumerationIndex = MappedWinIndex[reel].First();
                for(uint entityEnumerationIndex = firstSpinedEnumerationIndex + 1; entityEnumerationIndex <= firstSpinedEnumerationIndex + additionalLinesCount; entityEnumerationIndex++)
                {
                    int icon = TryGetSpinnedIcon(reel, entityEnumerationIndex);
                    if(icon != -1)
                    {
                        _map[reel][(int)entityEnumerationIndex] = icon;
                    }
                }
            }

            if (NextFeatureReelIndex.Any(nfri => nfri == reel))
            {
                var firstSpinedEnumerationIndex = MappedWinIndex[reel].First();
                for (uint entityEnumerationIndex = firstSpinedEnumerationIndex + 1; entityEnumerationIndex <= firstSpinedEnumerationIndex + additionalLinesCount; entityEnumerationIndex++)
                {
                    int featureReelIndex = (int)((entityEnumerationIndex) % _featureReel.Count);
                    _map[reel][(int)entityEnumerationIndex] = _featureReel[featureReelIndex];
                }
            }
        }

        protected void MapTopLongIcons(int reel)
        {
            var firstSpinedEnumerationIndex = MappedWinIndex[reel].First();
            var firstIcon = TryGetWinIcon(reel, firstSpinedEnumerationIndex);
            
            uint index = 0;
            var newEnumerationIndex = firstSpinedEnumerationIndex;
            // A long top win icon has its segments up to the head pinned after the first win
            // index. For example, index 40 holding 302 of length 4 gives index 2, writing 302, 301
            // and 300 at 40, 41 and 42.
            if (IsLong(firstIcon))
            {
                var length = _longIcons.FirstOrDefault(x => x.IconIndex == firstIcon / 100).Length;
                index = (uint)((firstIcon % 100) % length);
                newEnumerationIndex = firstSpinedEnumerationIndex + index;
            }
            
            var icon = TryGetSpinnedIcon(reel, newEnumerationIndex);
            // If the strip holds a long icon at newEnumerationIndex, the icon % 100 positions
            // after it get random regular icons; the pinned segments written below overwrite any
            // overlap.
            if (IsLong(icon))
            {
                int lastIndex = icon % 100;
                for (int i = 1; i <= lastIndex; i++)
                {
                    _map[reel][(int)newEnumerationIndex + i] = GetRandomRegularIcon(reel);
                }
            }

            for (int i = 0; i <= index; i++)
            {
                _map[reel][(int)firstSpinedEnumerationIndex + i] = firstIcon--;
            }
        }

        protected void MapBottomLongIcons(int reel)
        {
            var lastSpinedEnumerationIndex = MappedWinIndex[reel].Last();
            var lastIcon = TryGetWinIcon(reel, lastSpinedEnumerationIndex);
            
            uint index = 0;
            var newEnumerationIndex = lastSpinedEnumerationIndex;
            // Mirror of the top edge: index 42 holding 301 of length 4 gives index 4 - 1 - 1 = 2,
            // writing 301, 302 and 303 at 42, 41 and 40, down to the tail.
            if (IsLong(lastIcon))
            {
                var length = _longIcons.FirstOrDefault(x => x.IconIndex == lastIcon / 100).Length;
                index               = (uint)(length - (lastIcon % 100 % length) - 1);
                newEnumerationIndex = lastSpinedEnumerationIndex - index;
            }

            var spinedIcon = TryGetSpinnedIcon(reel, newEnumerationIndex);
            // A long spinning icon at segment s gets its length - s - 1 lower positions covered by
            // random regular icons.
            if (IsLong(spinedIcon))
            {
                int firstIndex = spinedIcon % 100;
                var length     = _longIcons.FirstOrDefault(x => x.IconIndex == spinedIcon / 100).Length;

                for (int i = 1; i <= length - firstIndex - 1; i++)
                {
                    _map[reel][(int)newEnumerationIndex - i] = GetRandomRegularIcon(reel);    
                }
            }

            for (int i = 0; i <= index; i++)
            {
                _map[reel][(int)lastSpinedEnumerationIndex - i] = lastIcon++;
            }
        }

        protected int GetRandomRegularIcon(int reelIndex)
        {
            if(_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                return _featureReel.First();
            }

            int icon;
            // Draws until a non-long icon comes up, so the strip must hold at least one icon of
            // 100 or below, or the loop never ends.
            do 
            {
                int iconIndex = _random.Next(_spinedReels[reelIndex].Count);
                icon          = _spinedReels[reelIndex][iconIndex];
            } while (IsLong(icon));

            return icon;
        }

        public virtual bool IsHead(int icon)
        {
            return IsLong(icon) && icon % 100 == 0;
        }

        public virtual bool IsTail(int icon)
        {
            int length = _longIcons.FirstOrDefault(x => x.IconIndex == icon / 100).Length;
            return IsLong(icon) && icon % 100 == length - 1;
        }

        public virtual bool IsLong(int icon)
        {
            return icon > 100;
        }
    }
}
