/*
 * Hands out one TView per call and builds views ahead of time on background tasks, in ranges that
 * grow smaller toward the end, so most calls get a finished instance. The constructor starts
 * building the first initialSize views at once and precomputes the request indexes that trigger
 * each later range. GetChildView takes the next index atomically and starts the range that index
 * triggers, if any. Slots not yet built, and calls past MaxItems, fall back to calling the creator
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Common.Scroll
{
    public class ChildViewCreator<TView> : IChildViewCreator<TView> where TView : Node
    {
        private struct CacheRange
        {
            public readonly int Start;
            public readonly int Count;

            public CacheRange(int start, int count)
            {
                Start = start;
                Count = count;
            }
        }

        private readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChildViewCreator");

        private readonly TView[] _cache;
        private readonly bool[] _completed;

        private readonly Func<TView> _creator;

        /// <summary>
        /// Maps a request index to the range it starts building. With initialSize 10 and maxItems
        /// 100, requests 5 and 25 start building 10..39 and 40..59; each range is a third of the
        /// remaining room, but at least 3.
        /// </summary>
        private readonly Dictionary<int, CacheRange> _cacheSegments = new Dictionary<int, CacheRange>();

        private readonly int _maxItems;

        private int _lastIndex = -1;

        public ChildViewCreator(Func<TView> creator, int initialSize, int maxItems)
        {
            _creator = creator;
            _maxItems = maxItems;
            _cache = new TView[MaxItems];
            _completed = new bool[MaxItems];

            int step = initialSize;
            int start = initialSize;
            while (start < MaxItems)
            {
                // The trigger sits half the previous range before the new range begins, which
                // gives the background task a head start.
                var segmentStart = start - step/2;
                step = Math.Max(3, (MaxItems - start)/(3));
                _cacheSegments[segmentStart] = new CacheRange(start, step);
                start += step;
            }

            if (initialSize > 0)
            {
                var firstSegment = new CacheRange(0, initialSize);
                Task.Run(() => PrepareCache(firstSegment));
            }
        }

        public int MaxItems
        {
            get
            {
                return _maxItems;
            }
        }

        private void PrepareCache(CacheRange range)
        {
            for (int i = range.Start; i < range.Start + range.Count && i < _maxItems; i++)
            {
                _cache[i] = _creator.Invoke();
                _completed[i] = true;
            }
        }

        public TView GetChildView()
        {
            // Indexes start at 0 and never repeat, so each cached view is handed out at most once.
            int nextIndex = Interlocked.Increment(ref _lastIndex);

            if (nextIndex >= MaxItems)
            {
                Log.Warn("Item num {0} exceeds MaxCacheSize {1} for {2}. Falling back to synchronious creation.",
                    nextIndex, MaxItems, typeof(TView));
                return _creator.Invoke();
            }

            if (_cacheSegments.ContainsKey(nextIndex))
            {
                Task.Run(() => PrepareCache(_cacheSegments[nextIndex]));
            }

            if (_completed[nextIndex])
            {
                return _cache[nextIndex];
            }

            return _creator.Invoke();
        }
    }
}
