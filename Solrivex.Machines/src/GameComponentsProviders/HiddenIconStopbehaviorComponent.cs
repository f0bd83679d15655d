/*
 * Shows anticipation ("stb") overlays on reel icons whose ids are listed in `_iconIds`, and
 * lengthens the stop phase when any overlay is shown. `CreateValues` reads the current response's
 * view reels. It uses `IsWinPossible` to decide which tracked icons can still reach
 * `minIconsForWin`, adds one value description per qualifying cell, and sets `_isStbAvailable`.
 * The constructor puts a lazily built delay in front of the state machine's existing Stop enter
 * action. That delay reads `_isStbAvailable` when the stop starts, so it reflects the most recent
 * `CreateValues` call. `CreateSystems` registers portal, placement and render systems ordered
 * around the engine's own update slots.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameConfig;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class HiddenIconStopbehaviorComponent : AbstractIconWithValuesProvider
    {
        private readonly List<int> _iconIds;
        /// <summary>
        /// Per tracked icon id, one flag per reel. A reel's flag is set by the first qualifying
        /// icon on that reel, so later icons on the same reel get the second scene key.
        /// </summary>
        private Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();
        public bool IsStbAvailable => _isStbAvailable;
        private bool _isStbAvailable = false;
        protected IAnticipationConfig _anticipationConfig;
        private int _minIconsOnFs;
        protected readonly ReelsEngine ReelEngine;
        protected string Path;
        /// <summary>
        /// During free spins whose event is anything other than "started", the threshold comes from
        /// the constructor's `minIconsOnFs` (default 2). Otherwise it comes from the anticipation
        /// config.
        /// </summary>
        public int minIconsForWin => _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"  ? _minIconsOnFs : _anticipationConfig.MinIconsForWin;

        public HiddenIconStopbehaviorComponent(ServiceContainer container, List<int> iconIds, string path = "slot/icons/", int stopDelay = 600, int minIconsOnFs = 2) : base(container)
        {
            _minIconsOnFs = minIconsOnFs;
            _iconIds = iconIds;
            Path = path;
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;

            // The existing enter action stays as the second step, so it still runs after the
            // delay. `LazyAction` builds the delay only when the sequence starts: `stopDelay`
            // (default 600) if overlays were added, otherwise a zero-length interval.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() =>
                {
                    if (IsStbAvailable)
                    {
                        return new EmptyIntervalAction(stopDelay);
                    }
                    else
                    {
                        return new EmptyIntervalAction(0);
                    }

                }),
                _gameStateMachine.Stop.EnterAction);
        }

        protected override void CreateSystems()
        {
            // Portal and placement run one slot before the engine's own portal and placement
            // systems, and rendering runs one slot after its render system. `_renderSystem` is
            // kept in a field, while the other two are only registered.
            new IconWithValuesPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig)   {UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 1}.Register();
            new IconWithValuesPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this)  {UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 1}.Register();
            _renderSystem = new Game102IconWithValuesRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this) {UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1};
            _renderSystem.Register();
        }
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
        
            // `symbolId` must appear in `AnticipationIcons`, because its position there selects
            // the list in `AnticipationReels`. Only reels at or after `reel` are counted. For
            // example, a list {1,2,3,4} with reel 2 gives 3.
            var countSymbolsOnAnticipationReels = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            var response = _gameStateMachine.CurrentResponse;
            var countSymbolsOnReels = 0;
            // This counts earlier reels that contain the symbol at least once, not the number of
            // symbol cells.
            for (int i = 0; i < reel; i++)
            {
                if (response.ViewReels[i].Contains(symbolId))
                    countSymbolsOnReels++;
            }

            // A win is possible if enough anticipation reels remain on their own, or if the icons
            // still needed fit into them. For example, with a threshold of 3, the symbol on reels
            // 0 and 1 and one remaining anticipation reel: 3 - 2 = 1 ≤ 1, so the result is true.
            return countSymbolsOnAnticipationReels >= minIconsForWin || minIconsForWin - countSymbolsOnReels <= countSymbolsOnAnticipationReels;
        }
          
        protected override void CreateValues()
        {
            // The flag and the per-reel flags are rebuilt on each call, so results from an earlier
            // response do not carry over.
            _isStbAvailable = false;

            foreach (var id in _iconIds)
            {
                reelsContainsAnticipation[id] = new bool[ReelEngine.ReelConfig.ReelCount];

                for (int i = 0; i < ReelEngine.ReelConfig.ReelCount; i++)
                {
                    reelsContainsAnticipation[id][i] = false;
                }
            }
            var viewReel = _gameStateMachine.CurrentResponse?.ViewReels;
            var config = (Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine).InternalConfig;
                   
            if (viewReel != null)
            {
                for (int reel = 0; reel < viewReel.Count; reel++)
                {
                    for (int icon = 0; icon < viewReel[reel].Count; icon++)
                    {
                        if (_iconIds.Contains(viewReel[reel][icon]))
                        {
                            if (IsWinPossible(viewReel[reel][icon], reel))
                            {
                                if (!reelsContainsAnticipation[viewReel[reel][icon]][reel])
                                {
                                    // Cell ids run row by row. With 5 reels, reel 2 in row 1 gives
                                    // 2 + 1 * 5 = 7.
                                    var id = reel + icon * (int)config.ReelCount;
                                    // The first qualifying cell on a reel uses the "anticipation"
                                    // key. Later cells on that reel use "anticipation2" with the
                                    // same scene path.
                                    _valueDescriptions.Add(id, new IconValueDescription($"{Path}icon_{viewReel[reel][icon]}_stb.scene", "", 0.0, id, "anticipation"));
                                    reelsContainsAnticipation[viewReel[reel][icon]][reel] = true;
                                    _isStbAvailable = true;
                                   
                                }
                                else
                                {
                                    var id = reel + icon * (int)config.ReelCount;
                                    _valueDescriptions.Add(id, new IconValueDescription($"{Path}icon_{viewReel[reel][icon]}_stb.scene", "", 0.0, id, "anticipation2"));
                                    _isStbAvailable = true;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
