/*
 * Stores a reel grid layout and hands out tween easing functions by reel index. Sizes, counts and
 * the per-reel size lists are fixed in the constructor, while Offset, OffsetByReel, ReelsOffset
 * and Fps keep their defaults until a caller assigns them.
 */
using System;
using System.Collections.Generic;
using Pulse;
using static Pulse.Tweeners;
using reelengine.pcl.src.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;

namespace ReelEngine.DefaultGame.GameComponents
{
    /// <summary>
    /// Same layout as ReelsConfig, but the stop easings use Sine so reels stop without overshoot.
    /// These methods are not virtual.
    /// </summary>
    public class ReelsConfigWithoutEasing : IReelsConfig, ISlotGameConfig
    {
        private readonly Vector2D _slotSize;
        private readonly Vector2D _symbolSize;
        /// <summary>
        /// Per-reel symbol sizes; null when not supplied, so readers must check before indexing.
        /// </summary>
        private readonly List<Vector2D> _symbolSizeByReel;
        private readonly List<Vector2D> _slotSizeByReel;
        private readonly uint _reelCount;
        private readonly uint _lineCount;

        /// <summary>
        /// Counts are stored as given with no checks; zero reels or lines is accepted and makes
        /// IconsCount zero.
        /// </summary>
        public ReelsConfigWithoutEasing(
            Vector2D slotSize, 
            Vector2D symbolSize, 
            uint reelCount, 
            uint lineCount, 
            List<Vector2D> symbolSizeByReel = null, 
            List<Vector2D> slotSizeByReel = null)
        {
            _slotSize = slotSize;
            _symbolSize = symbolSize;

            _symbolSizeByReel = symbolSizeByReel;
            _slotSizeByReel = slotSizeByReel;

            _reelCount = reelCount;
            _lineCount = lineCount;
        }

        public Vector2D SlotSize => _slotSize;
        public List<Vector2D> SlotSizeByReel => _slotSizeByReel;
        public Vector2D SymbolSize => _symbolSize;
        public List<Vector2D> SymbolSizeByReel => _symbolSizeByReel;
        public Vector2D Offset { get; set; }
        public List<Vector2D> OffsetByReel { get; set; }
        public float Fps { get; set; }
        public uint ReelCount => _reelCount;
        public uint LineCount => _lineCount;
        /// <summary>
        /// GroupsCount and MaxIconsPerGroup return the reel and line counts, so each group is one
        /// reel holding LineCount icons.
        /// </summary>
        public uint GroupsCount => _reelCount;
        public uint MaxIconsPerGroup => _lineCount;
        /// <summary>
        /// Computed in uint, e.g. 5 reels by 3 lines gives 15; wraps past uint.MaxValue.
        /// </summary>
        public uint IconsCount => _reelCount*_lineCount;

        public Vector2D[] ReelsOffset { get; set; }

        /// <summary>
        /// The reel index is ignored; every reel starts with Sine ease-out, so motion begins fast
        /// and slows.
        /// </summary>
        public Func<float, float, float, float> GetStartEasing(int reelIndex)
        {
            return Sine.EaseOut;
        }

        public Func<float, float, float, float> GetStopEasing(int reelIndex)
        {
            // Sine in-out has no overshoot, unlike the Back easing in ReelsConfig.
            return Sine.EaseInOut;
        }

        /// <summary>
        /// Collapse stops use Sine ease-in-out here, while ReelsConfig uses Sine ease-in.
        /// </summary>
        public Func<float, float,float,float> GetCollapseStopEasing(int reelIndex)
        {
            return Sine.EaseInOut;
        }
    }
}
