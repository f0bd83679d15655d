/*
 * Supplies the icon shown at each enumeration index of each reel while spinning, with support for
 * long icons that span several rows. A long icon is any value above 100: value / 100 picks its
 * descriptor in the long-icon list, and value % 100 is the segment position, where 0 is the head.
 * GetNext looks in this order: the win tape at indices recorded by SetMappedWinIndex, then the
 * per-reel override map, then the feature reel, then the spun strip. When every line of a reel has
 * been mapped, the map is rebuilt so long icons around the visible window are complete and do not
 * clash with the spun strip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class LongIconEnumerator : IconEnumerator,
        reelengine.pcl.src.GameComponents.ILongIconEnumerator
    {
        protected IList<IList<int>> aan;
        /// <summary>
        /// All line bits set, for example lineCount 3 gives (1 &lt;&lt; 3) - 1 = 7; a reel's mask
        /// reaching this value triggers MapLongIcons.
        /// </summary>
        private readonly int _fullReelMask;
        private readonly int[] _reelMask;
        /// <summary>
        /// Longest long-icon length, or 0 when there are none; used as the number of extra indices
        /// MapFeatureIcons fills past a reel's first mapped index.
        /// </summary>
        private readonly int _longIconLength;
        private readonly uint _reelCount;
        private readonly uint _lineCount;
        /// <summary>
        /// Per-reel overrides from enumeration index to icon; GetNext checks these before the
        /// feature reel and the spun strip.
        /// </summary>
        private readonly Dictionary<int, int>[] _map;
        private readonly List<IconDescr> _longIcons;
        private readonly Random _random = new Random();

        public LongIconEnumerator(uint reelCount, uint lineCount, List<IconDescr> longIcons) : base(reelCount, lineCount)
        {
            _reelMask = new int[reelCount];
            _reelCount = reelCount;
            _lineCount = lineCount;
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
        /// Clears the override map of the given reel only, but resets the line masks of every reel.
        /// </summary>
        public void CleareMapedIcons( int reel )
        {
            _map[ reel ].Clear();

            for ( var i = 0; i < _reelMask.Length; i++ )
            {
                _reelMask[ i ] = 0;
            }
        }

        /// <summary>
        /// Counts from the end of the strip, so with five icons index 0 returns the last one.
        /// </summary>
        protected int SpinedReels(int reelIndex, int index)
        {
            return _spinedReels[reelIndex].Reverse().ElementAt(index);
        }

        public override void SetInitialReels(IList<IList<int>> initialReels)
        {
            base.SetInitialReels(initialReels);

            // Each initial reel also becomes that reel's win tape, which TryGetWinIcon later
            // reads.
            for (var i = 0u; i < _reelCount; ++i)
            {
                SetWinTapes((int)i, initialReels[(int)i]);
            }
        }

        public override int GetInitial(int reelIndex, uint entityEnumerationIndex)
        {
            // During the initial pass each visible line maps to the enumeration index equal to its
            // line number.
            if (entityEnumerationIndex < LineCount)
            {
                SetMappedWinIndex(reelIndex, (int)entityEnumerationIndex, entityEnumerationIndex);
            }

            var icon = base.GetInitial(reelIndex, entityEnumerationIndex);
            // A negative base result is replaced with a random non-long icon.
            if (icon >= 0)
                return icon;
            else
                return GetRandomRegularIcon(reelIndex);
        }

        public override int GetNext(int reelIndex, uint enumerationIndex)
        {
            // With no spun reels there is nothing to read, so 0 is returned.
            if (_spinedReels.Count <= 0)
                return 0;

            int icon = TryGetWinIcon(reelIndex, enumerationIndex);
            if (icon != -1)
            {
                return icon;
            }

            if (_map != null && _map[reelIndex] != null && _map[reelIndex].TryGetValue((int)enumerationIndex, out icon))
            {
                return icon;
            }

            if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                var key = (int)(enumerationIndex % _featureReel.Count);
                return _featureReel[key];
            }

            icon = TryGetSpinnedIcon(reelIndex, enumerationIndex);
            if (icon != -1)
            {
                return icon;
            }

            return 0;
        }

        /// <summary>
        /// Finds which line slot holds this enumeration index and returns the win tape icon for
        /// that slot, or -1 if the index is not mapped.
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

        private int TryGetSpinnedIcon(int reelIndex, uint entityEnumerationIndex)
        {
            // Берем иконку
            var key = (int)(entityEnumerationIndex % _spinedReels[reelIndex].Count);

            // Reels in a substitution group share one strip: the lowest reel stores its key, the
            // others reuse that key (or their own key while none is stored), and all of them read
            // the lowest reel's strip.
            if (ReelsSubstitution.Any() && ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
            {
                var subsKey = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex)).Key;
                var minReelIndex = subsKey.Min();

                if (reelIndex == minReelIndex)
                {
                    ReelsSubstitution[subsKey] = key;
                }
                else
                {
                    key = ReelsSubstitution[subsKey] ?? key;
                }

                reelIndex = minReelIndex;
            }

            // A key taken from a reel with a longer strip can fall outside the shared strip; -1 is
            // returned then.
            if (key < _spinedReels[reelIndex].Count)
            {
                return SpinedReels(reelIndex, key);
            }

            return -1;
        }

        public override void SetMappedWinIndex(int reel, int line, uint enumerationId)
        {
            // Records that this line is mapped; once every line bit is set, the mask resets and
            // the long icons are laid out again.
            _reelMask[reel] |= 1 << line;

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
        /// Extends a long icon found while scrolling. For length 3, a head 500 moving with
        /// direction &lt; 0 at index 10 maps 9 to 501 and 8 to 502. A tail moving with direction
        /// &gt; 0 maps the following indices to decreasing segments instead.
        /// </summary>
        public virtual void MapSpinedLongIcons(int reelIndex, int enumerationIndex, int direction, int icon)
        {
            if (IsLong(icon))
            {
                if (_map != null && _map.Length > reelIndex)
                {
                    var length = _longIcons
                    .FirstOrDefault(x => x.IconIndex == icon / 100)
                    .Length;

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

        private void MapLongIcons(int reel)
        {
            // Each step writes into a cleared map. Later steps overwrite earlier ones at the same
            // index.
            _map[reel].Clear();
            MapFeatureIcons(reel, _longIconLength);
            MapTopLongIcons(reel);
            MapBottomLongIcons(reel);
        }

        private void MapFeatureIcons(int reel, int additionalLinesCount)
        {
            // A reel that is a current feature reel takes its spun-strip icons above the first
            // mapped index. A reel listed as a next feature reel takes feature-reel icons there
            // instead, and this later pass wins where both apply.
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

        /// <summary>
        /// Completes a long icon cut off at the first mapped line by mapping its earlier segments
        /// to higher indices. For a length-4 icon 302: topCount is 2, so middle holds 302, middle+1
        /// holds 301 and middle+2 holds the head 300.
        /// </summary>
        private void MapTopLongIcons(int reel)
        {
            var middle = MappedWinIndex[reel].First();
            var firstIcon = TryGetWinIcon(reel, middle);
            uint topCount = 0;
            var topIndex = middle;

            if (IsLong(firstIcon))
            {
                var firstLength = _longIcons.FirstOrDefault(x => x.IconIndex == firstIcon / 100).Length;

                topCount = (uint)((firstIcon % 100) % firstLength);
                topIndex = middle + topCount;
            }

            var spinnedIcon = TryGetSpinnedIcon(reel, topIndex);

            // If the spun strip shows a long icon where the head lands, the indices above it get
            // random regular icons so its remaining segments do not appear.
            if (IsLong(spinnedIcon))
            {
                var count = (uint)(spinnedIcon % 100);

                for (var i = 1; i <= count; i++)
                {
                    _map[reel][(int)topIndex + i] = GetRandomRegularIcon(reel);
                }
            }

            for (var i = 0; i <= topCount; i++)
            {
                _map[reel][(int)middle + i] = firstIcon;
                firstIcon--;
            }
        }

        /// <summary>
        /// Mirrors MapTopLongIcons for the last mapped line, mapping later segments to lower
        /// indices. For a length-4 icon 301: bottomCount is 4 - 1 - 1 = 2, so middle-1 holds 302
        /// and middle-2 holds the tail 303.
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

                bottomCount = (uint)(lastLength - (lastIcon % 100) % lastLength - 1);
                bottomIndex = middle - bottomCount;
            }

            var spinnedIcon = TryGetSpinnedIcon(reel, bottomIndex);

            if (IsLong(spinnedIcon))
            {
                var count = (uint)(spinnedIcon % 100);
                var length = _longIcons.FirstOrDefault(x => x.IconIndex == spinnedIcon / 100).Length;

                // Replaces the length - count - 1 indices below bottomIndex, which would hold the
                // rest of a spun long icon, with regular icons.
                for (var i = 1; i <= length - count - 1; i++)
                {
                    _map[reel][(int)bottomIndex - i] = GetRandomRegularIcon(reel);
                }
            }

            for (var i = 0; i <= bottomCount; i++)
            {
                _map[reel][(int)middle - i] = lastIcon;
                lastIcon++;
            }
        }

        private int GetRandomRegularIcon(int reelIndex)
        {
            // Feature reels always yield the feature reel's first icon.
            if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                return _featureReel.First();
            }

            int icon;
            // Keeps drawing random positions until the icon is not long.
            do {
                var index = _random.Next(_spinedReels[reelIndex].Count);
                icon = _spinedReels[reelIndex][index];
            }
            while (IsLong(icon));

            return icon;
        }

		public virtual bool IsHead(int icon)
		{
			return IsLong(icon) && (icon % 100) == 0;
		}

		public virtual bool IsTail(int icon)
		{
			var length = _longIcons
				.FirstOrDefault(x => x.IconIndex == icon / 100)
				.Length;

			// A tail is the segment at position length - 1 of its descriptor.
			return IsLong(icon) && (icon % 100) == length - 1;
		}

		public virtual bool IsLong(int icon)
		{
			return icon > 100;
        }	

        #endregion
    }
}
