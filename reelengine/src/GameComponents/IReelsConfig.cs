/*
 * Describes reel layout and motion: slot, symbol and offset sizes, each as one value and also per
 * reel, plus frame rate, reel and line counts, and easing functions.
 */
using Pulse;
using System.Collections.Generic;
using System;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.GameComponents
{
    public interface IReelsConfig : ISlotGameConfig
    {
        Vector2D SlotSize { get; }
        List<Vector2D> SlotSizeByReel { get; }
        Vector2D SymbolSize { get; }
        List<Vector2D> SymbolSizeByReel { get; }
        float Fps { get; }
        uint ReelCount { get; }
        uint LineCount { get; }

        /// <summary>
        /// Offset of each of the reels
        /// </summary>
        Vector2D[] ReelsOffset { get; }
        Vector2D Offset { get; }
        List<Vector2D> OffsetByReel { get; }

        /// <summary>
        /// Each easing takes three floats and returns one, and the reel index lets each reel ease
        /// differently.
        /// </summary>
        Func<float, float, float, float> GetStartEasing(int reelIndex);
        Func<float, float, float, float> GetStopEasing(int reelIndex);
        Func<float, float, float, float> GetCollapseStopEasing(int reelIndex);
    }
}
