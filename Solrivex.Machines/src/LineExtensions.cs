using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots
{
    public static class LineExtensions
    {
        /// <summary>
        /// Every reel cell that takes part in at least one of the win lines, each once, in order
        /// of first appearance.
        /// </summary>
        public static List<int> GetPositions(this IEnumerable<Line> winLines)
        {
            return winLines
                .Where(line => line != null && line.IconsIndexes != null)
                .SelectMany(line => line.IconsIndexes)
                .Distinct()
                .ToList();
        }
    }
}
