/*
 * Shared lookup tables and node lookups for the free-spin panel. Base symbols use ids 3 to 11.
 * Each base symbol has two wild variants, in ranges 12–20 and 21–29, and a goal count. The panel
 * nodes are found under "FrameFS_UI".
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
    internal static class Game172IconsInfo
    {
        internal const int TOTAL_ICONS = 9;
        internal static Node GetBackgroundNode(ServiceContainer container) => container.GetService<ISlotGame>().GameNode.FindById("FrameFS_UI");

        internal static Dictionary<int, Node> GetProgressNodes(ServiceContainer container)
        {
            var freeBack = GetBackgroundNode(container);

            var res = new Dictionary<int, Node>(TOTAL_ICONS);
            for (int i = 1; i <= TOTAL_ICONS; i++)
            {
                var node = freeBack.FindById($"icon_item_{i}");
                // Node icon_item_i is keyed by symbol i + 2, so icon_item_1 through icon_item_9
                // map to symbols 3 through 11.
                res.Add(i + 2, node);
            }

            return res;
        }

        /// <summary>
        /// Folds both wild ranges onto their base symbol, e.g. 12 and 21 both map to 3.
        /// </summary>
        internal static readonly Dictionary<int, int> WildMap = new Dictionary<int, int>()
        {
            {12, 3 },
            {21, 3 },
            {13, 4 },
            {22, 4 },
            {14, 5 },
            {23, 5 },
            {15, 6 },
            {24, 6 },
            {16, 7 },
            {25, 7 },
            {17, 8 },
            {26, 8 },
            {18, 9 },
            {27, 9 },
            {19, 10 },
            {28, 10 },
            {20, 11 },
            {29, 11 },
        };
        
        /// <summary>
        /// Holds only the second wild range, which SwapInnerIcons replaces with base symbols.
        /// </summary>
        internal static readonly Dictionary<int, int> InnerWildMap = new Dictionary<int, int>()
        {
            {21, 3 },
            {22, 4 },
            {23, 5 },
            {24, 6 },
            {25, 7 },
            {26, 8 },
            {27, 9 },
            {28, 10 },
            {29, 11 },
        };

        /// <summary>
        /// The inverse of the first wild range, used when an icon is upgraded.
        /// </summary>
        internal static readonly Dictionary<int, int> ToWildMap = new Dictionary<int, int>()
        {
            { 3, 12 },
            { 4, 13 },
            { 5, 14 },
            { 6, 15 },
            { 7, 16 },
            { 8, 17 },
            { 9, 18 },
            { 10, 19 },
            { 11, 20 },
        };

        /// <summary>
        /// The number of collects each base symbol needs before its node shows "win".
        /// </summary>
        internal static readonly Dictionary<int, int> MaxProgress = new Dictionary<int, int>()
        {
            { 3, 3 },
            { 4, 3 },
            { 5, 4 },
            { 6, 4 },
            { 7, 4 },
            { 8, 5 },
            { 9, 5 },
            { 10, 5 },
            { 11, 5 },
        };

        internal static readonly int[] BaseIcons = {3, 4, 5, 6, 7, 8, 9, 10, 11};
    }
}
