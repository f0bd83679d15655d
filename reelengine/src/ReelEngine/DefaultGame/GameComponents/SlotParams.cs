/*
 * Immutable description of a rectangular reel layout, where each reel is one group and the number
 * of lines is the maximum number of icons per group.
 */
using System.Collections.Generic;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class SlotParams : IGameParams
    {
        public SlotParams(string gameId, uint reelsCount, uint linesCount, List<IconDescr> longIcons = null)
        {
            GameId = gameId;
            ReelsCount = reelsCount;
            LinesCount = linesCount;
            // A null list becomes an empty one, so LongIcons is never null.
            LongIcons = longIcons ?? new List<IconDescr>();
        }

        public List<IconDescr> LongIcons { get; private set; }
        public string GameId { get; private set; }
        public uint ReelsCount { get; private set; }
        public uint LinesCount { get; private set; }
        /// <summary>
        /// For example, 5 reels and 3 lines give 15 icons; the uint product wraps around if it
        /// overflows in an unchecked context.
        /// </summary>
        public uint IconsCount { get { return ReelsCount * LinesCount; } }
        public uint GroupsCount { get { return ReelsCount; } }
        public uint MaxIconsPerGroup { get { return LinesCount; } }


    }
}
