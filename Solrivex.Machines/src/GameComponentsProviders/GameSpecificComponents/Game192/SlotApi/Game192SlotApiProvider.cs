/*
 * Builds symbol-transform descriptions from the special symbol groups of the current spin
 * response. Activator transforms map symbol id N to N+10 and back, sticky-wild transforms map
 * between 16 and N+30, and reveals map positions to a previous symbol id plus 20. Sticky-wild
 * positions are checked first and excluded from activator lists, so a cell held by a sticky wild
 * gets no activator transform. The reels engine, resolved once, supplies the reel and line order
 * used for reveals.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.NetAPI;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using GameEngine = ReelEngine.GameComponents.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192.SlotApi
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game192SlotApiProvider : ApiComponentProvider, IGame192SlotApiProvider
    {
        private readonly System.Random _random = new System.Random();
        /// <summary>
        /// Low symbol ids 8 to 12, shared by every instance.
        /// </summary>
        private static readonly List<int> _lowIcons = new List<int>() {8,9,10,11,12};
        private ReelsEngine _reelsEngine;

        public int GetRandomLow()
        {
            // Picks each of the five ids with equal chance.
            return _lowIcons[_random.Next(_lowIcons.Count)];
        }
        
        public Game192SlotApiProvider(ServiceContainer container) : base(container)
        {
            // The cast throws if the provider's engine is not a ReelsEngine.
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
        }
        
        public List<Game192TransformInfo> GetTransformActivatorInfo()
        {
            // Cells already taken by sticky-wild transforms.
            var stickyWildTranformPositions = GetTransformStickyWildInfo().SelectMany(tranform => tranform.Positions).Distinct().ToList();
            // Each remaining activator cell becomes its own single-position entry. For example,
            // symbol 3 at positions 2 and 7 with 7 sticky yields one entry from 3 to 13 at [2]; a
            // missing CollectCount becomes 0.
            return GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "Transform", "Activator")
                .SelectMany(specialSymbolGroup => specialSymbolGroup.Positions.Where(position => !stickyWildTranformPositions.Contains((int) position))
                    .Select(position => new Game192TransformInfo(specialSymbolGroup.SymbolId.Value, specialSymbolGroup.SymbolId.Value+10, new List<int> {(int)position}, specialSymbolGroup.CollectCount.GetValueOrDefault()))
                ).ToList();
        }

        public List<Game192TransformInfo> GetTransformRevealInfo()
        {
            // Only the first ScatterActivated group is used; with none, an empty list is returned.
            var scatterActivateSymbolGroup = ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(CurrentResponse, "ScatterActivated").FirstOrDefault();
            if (scatterActivateSymbolGroup == null)
            {
                return new List<Game192TransformInfo>();
            }
            var stickyScatterWildInfo = GetTransformStickyWildInfo();
            // PreviousPositions is read as the earlier symbol id for each position; Zip stops at
            // the shorter of the two lists.
            return scatterActivateSymbolGroup.Positions.Zip(scatterActivateSymbolGroup.PreviousPositions, (position, symbolId) => (position: (int)position, symbolId: (int)symbolId))
                .OrderBy(positionSymbolId => _reelsEngine.GetReelByPosition(positionSymbolId.position))
                .ThenBy(positionSymbolId => _reelsEngine.GetLineByPosition(positionSymbolId.position))
                .Select(positionSymbolId =>
                {
                    var position = positionSymbolId.position;
                    var info = stickyScatterWildInfo.FirstOrDefault(transformInfo => transformInfo.Positions.Contains(position));
                    if (info == null)
                    {
                        // A plain cell goes from 16 to its earlier symbol plus 20, so earlier
                        // symbol 5 gives 25.
                        return new Game192TransformInfo(16, positionSymbolId.symbolId + 20, new List<int>() { position }, 0);
                    }
                    // A sticky-wild cell chains from that transform's To, so sticky symbol 4 gives
                    // To 34 and then 54.
                    return new Game192TransformInfo(info.To, info.To + 20, new List<int>() { position }, 0);
                }).ToList();
        }

        public List<Game192TransformInfo> GetDetransformActivatorInfo()
        {
            // Unlike the forward case, this keeps one entry per group, undoing N+10 back to N.
            var stickyWildTranformPositions = GetTransformStickyWildInfo().SelectMany(tranform => tranform.Positions).Distinct().ToList();
            return GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "Transform", "Activator")
                .Select(specialSymbolGroup => new Game192TransformInfo(specialSymbolGroup.SymbolId.Value+10, specialSymbolGroup.SymbolId.Value, 
                    specialSymbolGroup.Positions.Select(position => (int) position).Where(position => !stickyWildTranformPositions.Contains(position)).ToList(), 
                    specialSymbolGroup.CollectCount.GetValueOrDefault()))
                .Where(tranformInfo => tranformInfo.Positions.Count > 0)
                .ToList();
            
        }
        
        public List<Game192TransformInfo> GetTransformStickyWildInfo()
        {
            return GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "Transform", "StickyWild")
                .Where(specialSymbolGroup => specialSymbolGroup.SymbolId != 16)
                .SelectMany(specialSymbolGroup => specialSymbolGroup.Positions
                    .Select(position => new Game192TransformInfo(16, specialSymbolGroup.SymbolId.Value + 30, new List<int> { (int)position }, specialSymbolGroup.CollectCount.GetValueOrDefault())))
                .ToList();
        }
        
        public List<Game192TransformInfo> GetDetransformStickyWildInfo()
        {
            // Reverses the sticky-wild transform with one entry per group; unlike the activator
            // version, groups are kept even with no positions.
            return GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "Transform", "StickyWild")
                .Where(specialSymbolGroup => specialSymbolGroup.SymbolId != 16)
                .Select(specialSymbolGroup => new Game192TransformInfo(specialSymbolGroup.SymbolId.Value + 30,16, specialSymbolGroup.Positions.Select(position => (int)position).ToList(), 
                    specialSymbolGroup.CollectCount.GetValueOrDefault()))
                .ToList();
        }
    }
}
