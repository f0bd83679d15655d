/*
 * Builds the stop-behaviour ("stb") overlay for configured icon ids in a slot game. CreateSystems
 * registers portal, placement and render systems, each offset by two from the engine's standard
 * update order. CreateValues then resets the per-icon reel flags and scans the current response's
 * view reels. It adds one scene description per matching cell, keyed by a flat cell index, and
 * raises _isStbAvailable when at least one is added.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109;
using MetroLog;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using System;
using System.Collections.Generic;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game111IconStopbehaviorProvider : AbstractIconStopbehaviorProvider
    {
        protected List<int> _iconIds;
        protected IAnticipationConfig _anticipationConfig;
        protected readonly ReelsEngine ReelEngine;
        protected string Path;
        private int _minIconsOnFs;
        private SlotSession _slotSession;

        public bool IsStbAvailable => _isStbAvailable;

        /// <summary>
        /// During free spins whose event is anything but "started", the free-spin minimum (default
        /// 2) applies; otherwise the anticipation config's MinIconsForWin is used.
        /// </summary>
        public int minIconsForWin => _gameStateMachine.CurrentResponse.IsFreeSpins &&
            _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" ? _minIconsOnFs : _anticipationConfig.MinIconsForWin;

        /// <summary>
        /// Maps each configured icon id to one flag per reel, set when that reel received an stb
        /// for the icon.
        /// </summary>
        protected Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();
        protected bool _isStbAvailable = false;

        /// <summary>
        /// Resolves the session, reels engine and anticipation config from the container;
        /// ReelEngine is null if the provided engine is not a ReelsEngine.
        /// </summary>
        public Game111IconStopbehaviorProvider(ServiceContainer container, List<int> iconIds, string path = "slot/icons/", int minIconsOnFs = 2) : base(container)
        {
            _minIconsOnFs = minIconsOnFs;
            _iconIds = iconIds;
            Path = path;
            _slotSession = container.GetService<SlotSession>();
            ReelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }

        protected override void CreateSystems()
        {
            // The portal and placement systems are set two below their standard orders and the
            // render system two above, so each keeps a fixed place relative to the engine's
            // default systems.
            IconStopbehaviorPortalSystem portalSystem = new IconStopbehaviorPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder,
                _reelsEngine.InternalConfig)
            { UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 2 };

            portalSystem.Register();

            IconStopbehaviorPlacementSystem placementSystem = new IconStopbehaviorPlacementSystem(_reelsEngine.EntityEngine,
                _reelsEngine.EntityCacheHolder, this) { UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 2 };
            placementSystem.Register();

            _renderSystem = new IconStopbehaviorRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder,
                _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this, null)
            { UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 2 };

            _renderSystem.Register();
        }

        /// <summary>
        /// Hook for subclasses to filter by symbol and reel; this version accepts every match.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            return true;
        }

        protected override void CreateValues()
        {
            // Cleared first so the flag reflects only the response scanned below.
            _isStbAvailable = false;

            foreach (var icon in _iconIds)
            {
                // A fresh array per icon sized to the reel count drops flags left from the
                // previous response.
                reelsContainsAnticipation[icon] = new bool[ReelEngine.ReelConfig.ReelCount];

                for (uint i = 0; i < ReelEngine.ReelConfig.ReelCount; i++)
                {
                    reelsContainsAnticipation[icon][i] = false;
                }
            }


            var res = _gameStateMachine.CurrentResponse?.ViewReels;

            var iGameEngineProvider = Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>();

            var reelEngine = iGameEngineProvider.GameEngine as ReelsEngine;

            var internalConfig = reelEngine.InternalConfig;
            if (res != null)
            {
                for (int i = 0; i < res.Count; i++)
                {
                    for (int j = 0; j < res[i].Count; j++)
                    {
                        // Cells keep id 100 unless the condition below holds, so outside free
                        // respins or group switches a cell matches only if _iconIds contains 100.
                        int id = 100;

                        if ((_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin" ||
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "groupSwitched") && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
                        {
                            // A symbol value of 0 is treated as id 12.
                            id = res[i][j] == 0 ? 12 : res[i][j];
                        }

                        if (_iconIds.Contains(id))
                        {
                            if (IsWinPossible(id, i))
                            {
                                // Outer index i is the reel and j the row; with 5 reels, reel 2
                                // row 1 gives 2 + 1 * 5 = 7.
                                int realReelIndex = i + j * (int)internalConfig.ReelCount;
                                string prefabName = "anticipation";

                                if (!reelsContainsAnticipation[id][i])
                                {
                                    reelsContainsAnticipation[id][i] = true;
                                }
                                else
                                {
                                    prefabName = "anticipation";
                                }
                                // With the default Path and id 12 the scene is
                                // "slot/icons/icon_12_stb.scene".
                                _valueDescriptions.Add(
                                    realReelIndex,
                                    new IconStopbehaviorDescription($"{Path}icon_{id}_stb.scene", "",
                                        0, realReelIndex, prefabName));

                                _isStbAvailable = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
