/*
 * Decides which reel cells get a stop behaviour scene and anticipation sound for the current spin
 * response. CreateSystems registers the portal, placement and render systems at update orders
 * offset from the engine's constants. CreateValues walks the response's view reels and adds a
 * description keyed by cell index for each listed icon where IsWinPossible holds.
 * reelsContainsAnticipation records, per icon and reel, whether a description was already added,
 * and a repeat switches the sound to the second variant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game112IconStopbehaviorProvider : AbstractIconStopbehaviorProvider
    {
        /// <summary>
        /// Icons eligible for a stop behaviour. Each one gets its own row of per-reel flags in
        /// reelsContainsAnticipation.
        /// </summary>
        protected List<int> _iconIds;
        protected IAnticipationConfig _anticipationConfig;

        protected readonly ReelsEngine ReelEngine;

        protected string Path;

        // ReSharper disable once InconsistentNaming
        protected Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();


        // ReSharper disable once InconsistentNaming
        protected bool _isStbAvailable = false;
        public bool IsStbAvailable => _isStbAvailable;

        private int _minIconsOnFs;
        private SlotSession _slotSession;

        /// <summary>
        /// During free spins, except on a response whose free spins event is "started", the
        /// threshold is minIconsOnFs (2 by default). Otherwise it is the anticipation config's
        /// MinIconsForWin.
        /// </summary>
        public int minIconsForWin =>
            _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                ? _minIconsOnFs : _anticipationConfig.MinIconsForWin;


        public Game112IconStopbehaviorProvider(ServiceContainer container, List<int> iconIds, string path = "slot/icons/", int minIconsOnFs = 2) : base(container)
        {
            _minIconsOnFs = minIconsOnFs;
            _iconIds = iconIds;
            Path = path;

            _slotSession = container.GetService<SlotSession>();

            ReelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }


        protected override void CreateSystems()
        {
            // Portal and placement run two steps before their default orders, and render runs two
            // steps after its default, which orders these systems relative to the engine's own
            // systems.
            var portalSystem = new IconStopbehaviorPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            portalSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 2;
            portalSystem.Register();

            var placementSystem = new IconStopbehaviorPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this);
            placementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 2;
            placementSystem.Register();

            // Passed to the render system as its sounded list. These paths use the fixed
            // slot/icons/ prefix, not Path.
            var soundedIcons = new List<string>
            {
                $"slot/icons/icon_{1}_stb.scene",
                $"slot/icons/icon_{14}_stb.scene", 
                $"slot/icons/icon_{15}_stb.scene" 
            };

            _renderSystem = new IconStopbehaviorRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder,
                _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this, soundedIcons);
            _renderSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 2;
            _renderSystem.Register();
        }

        /// <summary>
        /// Symbols 14 and 15 always pass. For any other symbol, the check compares the reels
        /// already showing symbol 1 before this reel with the configured anticipation reels for
        /// symbolId from this reel onward.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            if (symbolId == 14 || symbolId == 15)
                return true;

            var internalResponse = _gameStateMachine.CurrentResponse;

            var counter = 0;
            // Counts reels 0 to reel-1 whose view column contains symbol 1, whatever symbolId is.
            for (var i = 0; i < reel; i++)
            {
                if (internalResponse.ViewReels[i].Contains(1))
                {
                    counter++;
                }
            }
            var targetIcons = _anticipationConfig.MinIconsForWin;
            // The presence of a ReTrigger special group lowers the target to 2.
            if (internalResponse.SpecialSymbolGroups != null && internalResponse.SpecialSymbolGroups.Any(arg => arg.Type == "ReTrigger"))
            {
                targetIcons = 2;
            }
            // Example: target 3, symbol 1 on reels 0 and 1, current reel 2, configured reels
            // {0,2,4}. counter is 2 and amountPossibleReels is 2, so 2 >= 3 fails but 3 - 2 <= 2
            // holds, and the result is true.
            var amountPossibleReels = (_anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel));
            return (amountPossibleReels >= targetIcons) || (targetIcons - counter <= amountPossibleReels);
        }


        protected override void CreateValues()
        {
            _isStbAvailable = false;

            foreach (var iconId in _iconIds)
            {
                // Arrays are sized by the engine's ReelCount, so the per-reel flags match the reel
                // layout.
                reelsContainsAnticipation[iconId] = new bool[ReelEngine.ReelConfig.ReelCount];
                for (int i = 0; i < ReelEngine.ReelConfig.ReelCount; i++)
                {
                    reelsContainsAnticipation[iconId][i] = false;
                }
            }

            var quickHitResponse = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "QuickHit").ToList();
            var viewReels = _gameStateMachine.CurrentResponse?.ViewReels;
            var reelEngine = Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            var reelsConfig = reelEngine.InternalConfig;
                if (viewReels != null)
                {
                    for (int i = 0; i < viewReels.Count; i++)
                    {
                        for (int j = 0; j < viewReels[i].Count; j++)
                        {
                            if (_iconIds.Contains(viewReels[i][j]))
                            {
                                if (IsWinPossible(viewReels[i][j], i))
                                {
                                    // The cell index is reel + row * ReelCount. With 5 reels, reel
                                    // 2 row 1 gives 7.
                                    var indexValue = (int)(i + (j * reelsConfig.ReelCount));
                                    var sound = "anticipation";
                                    // The first qualifying cell of an icon on a reel uses
                                    // "anticipation". Any later cell of the same icon on that reel
                                    // uses "anticipation2".
                                    if (!reelsContainsAnticipation[viewReels[i][j]][i])
                                    {
                                        reelsContainsAnticipation[viewReels[i][j]][i] = true;
                                    }
                                    else
                                    {
                                        sound = "anticipation2";
                                    }
                                    // The scene path uses Path, so the default path gives
                                    // slot/icons/icon_{id}_stb.scene.
                                    _valueDescriptions.Add(indexValue, new IconStopbehaviorDescription($"{Path}icon_{viewReels[i][j]}_stb.scene", "", 0, indexValue, sound));
                                    // Set when at least one description was added in this pass. It
                                    // was reset to false at the start.
                                    _isStbAvailable = true;
                                }
                            }
                        }
                    }
                }
        }
    }
}
