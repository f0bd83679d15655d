/*
 * Plain data holders filled by the slot API: top-reel icon ids with optional win lists, and line
 * counts per reel.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159TopReelInfo
    {
        public List<int?> IconIds;
        /// <summary>
        /// This is null when the response had no win data, including every random fallback, and is
        /// never replaced by an empty list.
        /// </summary>
        public List<int?> WinLines;
        public List<int?> WinPositions;
	
        public Game159TopReelInfo(List<int?> iconIds,  List<int?> winLines, List<int?> winPositions)
        {
            IconIds = iconIds;
            WinLines = winLines;
            WinPositions = winPositions;
        }
    }
	
    public class Game159SlotSizeInfo
    {
        public List<int> LinesCountPerReel;
	
        public Game159SlotSizeInfo(List<int> linesCountPerReel)
        {
            LinesCountPerReel = linesCountPerReel;
        }
    }
}
