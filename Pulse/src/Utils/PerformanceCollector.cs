/*
 * Collects profiling figures in static state: texture and video buffer byte counts, per-pass and
 * pulsate timings, and the set of loaded content manager tags. Every recording method is marked
 * Conditional on PROFILE, so calls to it are dropped when callers are compiled without that
 * symbol, and the getters then return their defaults. Timing uses one shared stopwatch, so pass
 * timing and pulsate timing must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

using Pulse.Renderers;

namespace Pulse.Utils
{
    public static class PerformanceCollector
    {
        public static string[] Passes;

        /// <summary>
        /// Keyed weakly by renderer; the Container lets a count be changed in place without
        /// replacing the table entry.
        /// </summary>
        public static ConditionalWeakTable<AbstractSpriteRenderer, Container<int>> TransparentSpriteDrawCount
            = new ConditionalWeakTable<AbstractSpriteRenderer, Container<int>>();

        [Conditional("PROFILE")]
        public static void TextureAlloc(int bytes)
        {
            // Byte counters use Interlocked so allocations and frees from several threads do not
            // lose updates.
            Interlocked.Add(ref _textureAlloc, bytes);
        }

        [Conditional("PROFILE")]
        public static void TextureFree(int bytes)
        {
            Interlocked.Add(ref _textureAlloc, -bytes);
        }

        [Conditional("PROFILE")]
        public static void EndFrame()
        {
            // Resets the pass index so the next frame's first PassStart writes slot 0.
            _passId = -1;
        }

        [Conditional("PROFILE")]
        public static void PassStart()
        {
            // Per frame, PassStart calls must not outnumber the passes given to SetPasses, or
            // PassEnd writes past the timings array.
            _passId++;
            Watch.Restart();
        }

        [Conditional("PROFILE")]
        public static void PassEnd()
        {
            Watch.Stop();
            _passTimings[_passId] = Watch.Elapsed.TotalMilliseconds;
        }

        [Conditional("PROFILE")]
        public static void PulsateStart()
        {
            Watch.Restart();
        }

        [Conditional("PROFILE")]
        public static void PulsateEnd()
        {
            Watch.Stop();
            _pulsateDuration = Watch.Elapsed.TotalMilliseconds;
        }

        [Conditional("PROFILE")]
        public static void VideoBufferAlloc(int bytes)
        {
            Interlocked.Add(ref _binkAlloc, bytes);
        }

        [Conditional("PROFILE")]
        public static void VideoBufferFree(int bytes)
        {
            Interlocked.Add(ref _binkAlloc, -bytes);
        }

        public static int BinkMemory
        {
            get { return _binkAlloc; }
        }

        public static int TextureMemory
        {
            get { return _textureAlloc; }
        }

        public static double PulsateDuration
        {
            get { return _pulsateDuration; }
        }

        public static double[] PassTimings
        {
            get { return _passTimings; }
        }

        [Conditional("PROFILE")]
        public static void SetPasses(params string[] passes)
        {
            // Replaces the timings array, so earlier pass timings are discarded.
            _passTimings = new double[passes.Length];
            Passes = passes;
        }

        private static readonly List<string> _loadedContentManagers = new List<string>();

        public static IReadOnlyList<string> LoadedContentManagers
        {
            get { return _loadedContentManagers; }
        }

        [Conditional("PROFILE")]
        public static void ContentManagerLoad(string tag)
        {
            // Tags are kept unique: loading the same tag twice records it once, and one unload
            // removes it.
            if (!_loadedContentManagers.Contains(tag))
            {
                _loadedContentManagers.Add(tag);
            }
        }

        [Conditional("PROFILE")]
        public static void ContentManagerUnload(string tag)
        {
            _loadedContentManagers.Remove(tag);
        }

        private static readonly Stopwatch Watch = new Stopwatch();

        private static int _passId = -1;
        private static double[] _passTimings;
        public static Game Game;
        private static double _pulsateDuration;
        private static int _textureAlloc;
        private static int _binkAlloc;
    }
}
