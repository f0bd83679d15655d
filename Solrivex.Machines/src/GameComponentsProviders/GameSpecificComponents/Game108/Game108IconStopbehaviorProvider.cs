/*
 * Stop-behaviour provider for Game108 that builds anticipation effects for configured icon ids. It
 * registers portal, placement and a game-specific render system, each with an update order shifted
 * from the engine's constants. CreateValues walks the response's ViewReels, and for each cell
 * holding a configured icon it adds a description that points at that icon's _stb scene. This
 * happens only while the scatter component's animation is off. minIconsForWin uses a separate
 * threshold while free spins are starting.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameConfig;
using System.Linq;
using System;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108 {
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game108IconStopbehaviorProvider : AbstractIconStopbehaviorProvider {
        /// <summary>
        /// True after CreateValues has added at least one description.
        /// </summary>
        public bool IsStbAvailable => _isStbAvailable;
        /// <summary>
        /// Hides the base member, so only callers typed as this class see this value. When free
        /// spins report started, it returns _minIconsOnFs, which defaults to 2; otherwise it
        /// returns the configured MinIconsForWin.
        /// </summary>
        public new int minIconsForWin => _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ? _minIconsOnFs : _anticipationConfig.MinIconsForWin;
        protected List<int> _iconIds;

        protected IAnticipationConfig _anticipationConfig;
        protected readonly ReelsEngine ReelEngine;
        protected string Path;
        /// <summary>
        /// Keyed by icon id, with one flag per reel that records whether an effect was already
        /// placed there.
        /// </summary>
        protected Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();
        private int _minIconsOnFs;
        private SlotSession _slotSession;
        protected bool _isStbAvailable = false;
        private Game108ScatterRandomAnimationComponent _scatterComponent;
        public Game108IconStopbehaviorProvider(ServiceContainer container, List<int> iconIds, string path = "slot/icons/", int minIconsOnFs = 2) : base(container) {
            _scatterComponent = container.GetService<Game108ScatterRandomAnimationComponent>();
            _minIconsOnFs = minIconsOnFs;
            _iconIds = iconIds;
            Path = path;
            _slotSession = container.GetService<SlotSession>();
            this.ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }

        protected override void CreateSystems() {
            // The portal and placement systems update two steps earlier than their engine
            // constants, and the render system updates two steps later.
            var stepsS = new IconStopbehaviorPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            stepsS.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 2;
            stepsS.Register();

            var placementS = new IconStopbehaviorPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this);
            placementS.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 2;
            placementS.Register();
            // These asset paths use a fixed slot/icons/ prefix rather than Path, for example
            // slot/icons/icon_1_stb.scene.
            List<string> animIconAssets = new List<string> { $"slot/icons/icon_{1}_stb.scene", $"slot/icons/icon_{2}_stb.scene" };
            _renderSystem = new Game108IconStopbehaviorRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this, animIconAssets);
            _renderSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 2;
            _renderSystem.Register();

        }
        /// <summary>
        /// The result depends only on whether the scatter component's animation is enabled.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel) {
            return !_scatterComponent.AnimationEnabled;
        }
        /// <summary>
        /// Flags and availability are reset on every call before the response is read.
        /// </summary>
        protected override void CreateValues() {
            _isStbAvailable = false;
            foreach (var symbol in _iconIds) {
                reelsContainsAnticipation[symbol] = new bool[this.ReelEngine.ReelConfig.ReelCount];
                for (int i = 0; i < this.ReelEngine.ReelConfig.ReelCount; i++) {
                    reelsContainsAnticipation[symbol][i] = false;
                }
            }
            // A missing response or missing view reels leaves no descriptions and _isStbAvailable
            // false.
            List<List<int>> ViewReels = _gameStateMachine.CurrentResponse?.ViewReels;
            if (ViewReels != null) {
                InternalReelsConfig reelsConfig = ((ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine).InternalConfig;

                for (int i = 0; i < ViewReels.Count; i++) {

                    for (int j = 0; j < ViewReels[i].Count; j++) {
                        if (_iconIds.Contains(ViewReels[i][j])) {
                            
                            if (IsWinPossible(ViewReels[i][j], i)) {
                                // ViewReels[i] is reel i and j is its row, so the cell index is
                                // reel + row * ReelCount; for example, reel 2, row 1 with 5 reels
                                // gives 7.
                                int index = (int)(i + j * reelsConfig.ReelCount);
                                string effect = "anticipation";
                                // The first occurrence of an icon on a reel gets anticipation, and
                                // each later one on the same reel gets anticipation2. For example,
                                // icon 1 on reel 0 in rows 0 and 2 gets anticipation, then
                                // anticipation2.
                                if (!reelsContainsAnticipation[ViewReels[i][j]][i]) {
                                    reelsContainsAnticipation[ViewReels[i][j]][i] = true;
                                } else {
                                    effect = "anticipation2";
                                }
                                // With the default Path, the scene is
                                // slot/icons/icon_<id>_stb.scene. The flag lookup above cannot
                                // miss, because every id in _iconIds was given an array at the
                                // start.
                                _valueDescriptions.Add(index, new IconStopbehaviorDescription($"{Path}icon_{ViewReels[i][j]}_stb.scene", "", 0, index, effect));
                                _isStbAvailable = true;
                            }
                        }
                    }
                }
            }
        }
    }

}
