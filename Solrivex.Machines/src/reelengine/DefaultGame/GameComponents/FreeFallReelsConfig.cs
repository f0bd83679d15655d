/*
 * Two reel-layout configurations for a falling-symbol slot grid. Each hands fixed sizes, reel and
 * line counts, and per-phase easing curves to any reader of IReelsConfig or ISlotGameConfig. The
 * two classes hold the same data and differ only in the curves they return for stops and collapse
 * stops. Sizes and counts are fixed at construction. Offset, OffsetByReel, Fps and ReelsOffset
 * keep their defaults (null lists and arrays, zero) until a caller sets them.
 */
using System;
using Pulse;
using static Pulse.Tweeners;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    /// <summary>
    /// Uses sine curves for every phase: ease-out when a reel starts, ease-in for stops and
    /// collapse stops.
    /// </summary>
    public class FreeFallReelsConfig : IReelsConfig, ISlotGameConfig
    {
        private readonly Vector2D _slotSize;
        private readonly Vector2D _symbolSize;
        /// <summary>
        /// Optional per-reel symbol sizes. When the constructor argument is omitted this stays
        /// null, and SymbolSizeByReel then returns null.
        /// </summary>
        private readonly System.Collections.Generic.List<Vector2D> _symbolSizeByReel;
        private readonly uint _reelCount;
        private readonly uint _lineCount;

        public FreeFallReelsConfig(Vector2D slotSize, Vector2D symbolSize, uint reelCount, uint lineCount, System.Collections.Generic.List<Vector2D> symbolSizeByReel = null)
        {
            _slotSize = slotSize;
            _symbolSize = symbolSize;
            _symbolSizeByReel = symbolSizeByReel;
            _reelCount = reelCount;
            _lineCount = lineCount;
        }
        
        public Vector2D SlotSize => _slotSize;
        /// <summary>
        /// Not backed by a field: each read builds a new, empty list, so no per-reel slot sizes are
        /// supplied and edits to the returned list are lost.
        /// </summary>
        public System.Collections.Generic.List<Vector2D> SlotSizeByReel => new System.Collections.Generic.List<Vector2D>();
        public Vector2D SymbolSize => _symbolSize;
        public System.Collections.Generic.List<Vector2D> SymbolSizeByReel => _symbolSizeByReel; 
        public Vector2D Offset { get; set; }
        public System.Collections.Generic.List<Vector2D> OffsetByReel { get; set; }
        public float Fps { get; set; }
        public uint ReelCount => _reelCount;
        public uint LineCount => _lineCount;
        /// <summary>
        /// Total cells in the grid, e.g. 5 reels by 3 lines gives 15.
        /// </summary>
        public uint IconsCount => _reelCount * _lineCount;
        /// <summary>
        /// Each reel is treated as one group whose capacity is the line count, so a 5 by 3 grid is
        /// 5 groups of at most 3 icons.
        /// </summary>
        public uint GroupsCount => _reelCount;
        public uint MaxIconsPerGroup => _lineCount;
        public Vector2D[] ReelsOffset { get; set; }
        
        /// <summary>
        /// Every easing getter ignores reelIndex, so all reels share the same curve for a given
        /// phase.
        /// </summary>
        public Func<float, float, float, float> GetStartEasing(int reelIndex)
        {
            return Sine.EaseOut;
        }

        public Func<float, float, float, float> GetStopEasing(int reelIndex)
        {
            return Sine.EaseIn;
        }

        public Func<float, float, float, float> GetCollapseStopEasing(int reelIndex)
        {
            return Sine.EaseIn;
        }
    }
    
    /// <summary>
    /// Same layout data and start curve as FreeFallReelsConfig, but stops and collapse stops use
    /// Back.EaseInOut instead of a sine ease-in.
    /// </summary>
    public class FreeFallReelsConfigWithEasing : IReelsConfig, ISlotGameConfig
    {
        private readonly Vector2D _slotSize;
        private readonly Vector2D _symbolSize;
        private readonly System.Collections.Generic.List<Vector2D> _symbolSizeByReel;
        private readonly uint _reelCount;
        private readonly uint _lineCount;

        public FreeFallReelsConfigWithEasing(Vector2D slotSize, Vector2D symbolSize, uint reelCount, uint lineCount, System.Collections.Generic.List<Vector2D> symbolSizeByReel = null)
        {
            _slotSize = slotSize;
            _symbolSize = symbolSize;
            _symbolSizeByReel = symbolSizeByReel;
            _reelCount = reelCount;
            _lineCount = lineCount;
        }
        
        public Vector2D SlotSize => _slotSize;
        public System.Collections.Generic.List<Vector2D> SlotSizeByReel => new System.Collections.Generic.List<Vector2D>();
        public Vector2D SymbolSize => _symbolSize;
        public System.Collections.Generic.List<Vector2D> SymbolSizeByReel => _symbolSizeByReel; 
        public Vector2D Offset { get; set; }
        public System.Collections.Generic.List<Vector2D> OffsetByReel { get; set; }
        public float Fps { get; set; }
        public uint ReelCount => _reelCount;
        public uint LineCount => _lineCount;
        public uint IconsCount => _reelCount * _lineCount;
        public uint GroupsCount => _reelCount;
        public uint MaxIconsPerGroup => _lineCount;
        public Vector2D[] ReelsOffset { get; set; }

        public Func<float, float, float, float> GetStartEasing(int reelIndex)
        {
            return Sine.EaseOut;        
        }

        /// <summary>
        /// Stop and collapse stop return the same curve, so both landings animate alike.
        /// </summary>
        public Func<float, float, float, float> GetStopEasing(int reelIndex)
        {
            return Back.EaseInOut;
        }
        
        public Func<float, float, float, float> GetCollapseStopEasing(int reelIndex)
        {
            return Back.EaseInOut;
        }
    }
}
