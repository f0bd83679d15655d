/*
 * Simple value types for slot game parameters. IconDescr pairs an icon index with a length and a
 * width, where width defaults to 1. ReelsSlotGameParams holds the game id, the reel and line
 * counts and a list of long icons, and derives the icon total and the group sizes from the two
 * counts.
 */
using System.Collections.Generic;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class IconDescr
    {
        public IconDescr(int iconIndex, int length, int width = 1)
        {
            Width = width;
            IconIndex = iconIndex;
            Length = length;
        }

        public int IconIndex;
        public int Length;
        public int Width;
    }

    public class ReelsSlotGameParams : IGameParams
    {
        public ReelsSlotGameParams(string gameId, uint reelsCount, uint linesCount,
            List<IconDescr> longIcons = null,
            List<ISlotGameModule> modules = null)
        {
            GameId = gameId;
            ReelsCount = reelsCount;
            LinesCount = linesCount;
            // A null longIcons becomes an empty list, so LongIcons is never null.
            LongIcons = longIcons ?? new List<IconDescr>();
        }

        public List<IconDescr> LongIcons { get; private set; }

        public string GameId { get; private set; }
        public uint ReelsCount { get; private set; }
        public uint LinesCount { get; private set; }
        /// <summary>
        /// Reels times lines, e.g. 5 reels and 3 lines give 15; as a uint product it wraps on
        /// overflow.
        /// </summary>
        public uint IconsCount => ReelsCount * LinesCount;
        /// <summary>
        /// Each reel is one group, and a group holds at most LinesCount icons.
        /// </summary>
        public uint GroupsCount => ReelsCount;
        public uint MaxIconsPerGroup => LinesCount;
    }
}
