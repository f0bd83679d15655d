/*
 * Wraps another reel configuration and passes every member through unchanged except ReelCount,
 * which is shifted by an offset fixed at construction. The easing getters forward the reel index
 * to the source as given.
 */
using System;
using System.Collections.Generic;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.Cheat
{
    public class ReelsConfigWithReelCountOffset : IReelsConfig
    {
        private readonly IReelsConfig _source;
        private readonly int _reelCountOffset;

        /// <summary>
        /// The offset may be negative; it is stored once and applied only to ReelCount, on every
        /// read.
        /// </summary>
        public ReelsConfigWithReelCountOffset(IReelsConfig source, int reelCountOffset)
        {
            _source = source;
            _reelCountOffset = reelCountOffset;
        }

        public uint IconsCount { get => _source.IconsCount; }
        public uint GroupsCount { get => _source.GroupsCount; }
        public uint MaxIconsPerGroup { get => _source.MaxIconsPerGroup; }
        public Pulse.Vector2D SlotSize { get => _source.SlotSize; }
        public List<Pulse.Vector2D> SlotSizeByReel { get => _source.SlotSizeByReel; }
        public Pulse.Vector2D SymbolSize { get => _source.SymbolSize; }
        public List<Pulse.Vector2D> SymbolSizeByReel { get => _source.SymbolSizeByReel; }
        public float Fps { get => _source.Fps; }
        /// <summary>
        /// Adding a uint and an int widens to long before the cast, so a source count of 5 with
        /// offset -1 yields 4. An offset below minus the source count, such as -6, gives -1, which
        /// the unchecked cast turns into 4294967295.
        /// </summary>
        public uint ReelCount { get => (uint) (_source.ReelCount + _reelCountOffset); }
        public uint LineCount { get => _source.LineCount; }
        public Pulse.Vector2D[] ReelsOffset { get => _source.ReelsOffset; }
        public Pulse.Vector2D Offset { get => _source.Offset; }
        public List<Pulse.Vector2D> OffsetByReel { get => _source.OffsetByReel; }

        public Func<float, float, float, float> GetStartEasing(int reelIndex)
        {
            return _source.GetStartEasing(reelIndex);
        }

        public Func<float, float, float, float> GetStopEasing(int reelIndex)
        {
            return _source.GetStopEasing(reelIndex);
        }

        public Func<float, float, float, float> GetCollapseStopEasing(int reelIndex)
        {
            return _source.GetCollapseStopEasing(reelIndex);
        }
    }
}
