/*
 * Builds icon stop behaviors for this game: for each stopped cell showing a tracked icon, it
 * decides whether that icon can still complete a win and, if so, queues a stop animation for that
 * cell. CreateSystems registers the portal, placement and render systems that process these
 * behaviors, and CreateValues fills the descriptions from the current spin response. CreateValues
 * calls IsWinPossible, which compares the tracked icon's appearances on earlier reels and its
 * anticipation reels against minIconsForWin. reelsContainsAnticipation is shared scratch state,
 * rebuilt on each CreateValues call, that picks a first or repeat animation per icon and reel.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game110
{
    using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
    using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
    using global::ReelEngine.GameComponents;
    using global::ReelEngine.GameComponentsProviders;
    using global::ReelEngine.GameConfig;
    using Pulse;
    using reelengine.pcl.src.GameComponentsProviders;
    using Solrivex.Machines.Slots.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provider for icon stop behaviors 
    /// </summary>
    internal class Game110IconStopBehaviorProvider : AbstractIconStopbehaviorProvider
    {
        #region Fields
        private int _minIconsOnFs;
        protected List<int> _iconIds;
        protected IAnticipationConfig _anticipationConfig;
        protected readonly ReelsEngine ReelEngine;
        protected string Path;
        /// <summary>
        /// Keyed by icon id, one flag per reel, set once that icon has been given its first
        /// anticipation animation on that reel.
        /// </summary>
        protected Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();
        protected bool _isStbAvailable = false;
        private SlotSession _slotSession;
        #endregion Fields

        #region Properties
        public bool IsStbAvailable => _isStbAvailable;
        /// <summary>
        /// Free spins use _minIconsOnFs except on the response whose free spins event is "started";
        /// all other responses use the configured MinIconsForWin.
        /// </summary>
        public int minIconsForWin => _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" ? _minIconsOnFs : _anticipationConfig.MinIconsForWin;
        #endregion Properties

        #region Constructors
        public Game110IconStopBehaviorProvider(ServiceContainer container, List<int> iconIds, string path = "slot/icons/", int minIconsOnFs = 2)
            : base(container)
        {
            _minIconsOnFs = minIconsOnFs;
            _iconIds = iconIds;
            Path = path;
            _slotSession = container.GetService<SlotSession>();
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }
        #endregion Constructors

        #region Methods

        protected override void CreateSystems()
        {
            // The render system receives scene paths for icons 1 and 20 only, always under
            // "slot/icons/" rather than Path.
            var animations = new List<string>() { String.Format("slot/icons/icon_{0}_stb.scene", 1), String.Format("slot/icons/icon_{0}_stb.scene", 20) };
            // Update orders are offset from the engine's standard portal, placement and render
            // slots so these systems run next to, not at, those slots.
            var portalSystem = new IconStopbehaviorPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig) { UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 2 };
            portalSystem.Register();

            var placementSystem = new IconStopbehaviorPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this) { UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 2 };
            placementSystem.Register();

            _renderSystem = new IconStopbehaviorRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this, animations) { UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 2 };
            _renderSystem.Register();
        }

        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            // Icon 20 always qualifies, without checking the other reels.
            if (symbolId == 20)
            {
                return true;
            }

            var spinResponse = _gameStateMachine.CurrentResponse;
            int freeIconsAmount = 0;
            // Counts earlier reels (strictly before this one) that show the icon at least once,
            // not the number of icons.
            for (int i = 0; i < reel; i++)
            {
                if (spinResponse.ViewReels[i].Contains(symbolId))
                {
                    freeIconsAmount++;
                }
            }

            // symbolId must be listed in AnticipationIcons, since its position there selects the
            // reel list; reels at or after the current one are counted, so the current reel counts
            // if listed.
            int anticipationReelsAmount = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            // The first test implies the second, so this holds when earlier hits plus remaining
            // anticipation reels reach the minimum; e.g. minimum 3, icon on reels 0 and 1, reel 3,
            // anticipation reels {3,4} gives 3 - 2 = 1 <= 2, true.
            return (anticipationReelsAmount >= minIconsForWin) || (minIconsForWin - freeIconsAmount <= anticipationReelsAmount);
        }

        protected override void CreateValues()
        {
            _isStbAvailable = false;
            foreach (var icon in _iconIds)
            {
                // Fresh arrays per icon clear the flags from the previous response.
                reelsContainsAnticipation[icon] = new bool[ReelEngine.ReelConfig.ReelCount];
                for (int reel = 0; reel < ReelEngine.ReelConfig.ReelCount; reel++)
                {
                    reelsContainsAnticipation[icon][reel] = false;
                }
            }
            // A missing response gives null here, so no descriptions are added and the flag stays
            // false.
            List<List<int>> viewReels = _gameStateMachine.CurrentResponse?.ViewReels;
            InternalReelsConfig internalConfig = (Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine).InternalConfig;
            if (viewReels != null)
            {
                for (int reel = 0; reel < viewReels.Count; reel++)
                {
                    for (int row = 0; row < viewReels[reel].Count; row++)
                    {
                        if (_iconIds.Contains(viewReels[reel][row]))
                        {
                            if (IsWinPossible(viewReels[reel][row], reel))
                            {
                                // Row-major cell index: with 5 reels, reel 2 row 1 gives 2 + 1 * 5
                                // = 7.
                                int entityIndex = (int)(reel + row * internalConfig.ReelCount);
                                string anim = "anticipation";
                                // Rows are scanned top to bottom, so the topmost qualifying icon
                                // on a reel gets "anticipation" and any lower one with the same id
                                // gets "anticipation2".
                                if (!reelsContainsAnticipation[viewReels[reel][row]][reel])
                                {
                                    reelsContainsAnticipation[viewReels[reel][row]][reel] = true;
                                }
                                else
                                {
                                    anim = "anticipation2";
                                }
                                _valueDescriptions.Add(entityIndex, new IconStopbehaviorDescription($"{Path}icon_{viewReels[reel][row]}_stb.scene", "", 0, entityIndex, anim));
                                _isStbAvailable = true;
                            }
                        }
                    }
                }
            }
        }
        #endregion Methods
    }
}
