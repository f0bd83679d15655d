/*
 * Marks reel cells that should play a stop-behavior anticipation scene. CreateValues resets the
 * per-reel flags and walks every visible cell of the current response. For each tracked icon whose
 * win IsWinPossible still allows, it adds a value description keyed by cell that names the icon's
 * _stb scene. The first hit on a reel is tagged "anticipation" and later hits "anticipation2".
 * IsStbAvailable reports whether the last pass tagged any cell.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Content;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using GameConfigNamespace = ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class IconStopbehaviorComponent : AbstractIconWithValuesProvider
    {
        protected List<int> _iconIds;
        protected IAnticipationConfig _anticipationConfig;
        protected readonly ReelEngine.GameComponents.ReelsEngine ReelEngine;
        protected string Path;
        private int _minIconsOnFs;

        public bool IsStbAvailable => _isStbAvailable;

        /// <summary>
        /// Free-spin responses other than the "started" event use minIconsOnFs, which defaults to
        /// 2. Normal spins and the start of free spins use the configured MinIconsForWin.
        /// </summary>
        public int minIconsForWin => _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" ? _minIconsOnFs : _anticipationConfig.MinIconsForWin;

        /// <summary>
        /// Maps an icon id to one flag per reel, set once that reel has produced its first
        /// "anticipation" entry for the icon.
        /// </summary>
        protected Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();
        protected bool _isStbAvailable = false;

        public IconStopbehaviorComponent(ServiceContainer container, List<int> iconIds, string path = "slot/icons/", int minIconsOnFs = 2) : base(container)
        {
            _minIconsOnFs = minIconsOnFs;
            _iconIds = iconIds;
            Path = path;
            this.ReelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }

        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            // Counts the anticipation reels listed for this symbol that are at or after the
            // current reel. The symbol has to be in AnticipationIcons for IndexOf to give a usable
            // index.
            var reelCount = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            var currentResponse = _gameStateMachine.CurrentResponse;
            var reelsCount = 0;
            // Counts the earlier reels (0 to reel-1) whose visible column holds the symbol,
            // counting each reel once however many times the symbol appears on it.
            for (var i = 0; i < reel; i++)
            {
                if (currentResponse.ViewReels[i].Contains(symbolId))
                {
                    reelsCount++;
                }
            }

            // Example: the threshold is 3 and the symbol was seen on reels 0 and 1, so reelsCount
            // is 2. With anticipation reels {0, 2, 4}, reel 2 gives reelCount 2. Since 3 - 2 = 1
            // is at most 2, a win is still possible.
            return reelCount >= minIconsForWin || minIconsForWin - reelsCount <= reelCount;
        }

        protected override void CreateValues()
        {
            _isStbAvailable = false;
            
            foreach (var icon in _iconIds)
            {
                // New arrays on each pass, so flags from the previous response cannot suppress
                // "anticipation" on this one.
                reelsContainsAnticipation[icon] = new bool[ReelEngine.ReelConfig.ReelCount];
                for (int i = 0; i < ReelEngine.ReelConfig.ReelCount; i++)
                {
                    reelsContainsAnticipation[icon][i] = false;
                }
            }
            
            
            // A null response leaves only the reset flags, with IsStbAvailable false.
            List<List<int>> viewReels = _gameStateMachine.CurrentResponse?.ViewReels;
            
            var reels = (Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine).InternalConfig;
            
            if (viewReels != null)
            {
                for (var q = 0; q < viewReels.Count; q++)
                {
                    for (var w = 0; w < viewReels[q].Count; w++)
                    {
                        if (!_iconIds.Contains(viewReels[q][w]))
                            continue;
                        if (!IsWinPossible(viewReels[q][w], q)) continue;
                        if (!reelsContainsAnticipation[viewReels[q][w]][q])
                        {
                            // The key is reel plus row times reel count. With 5 reels, the cell at
                            // reel 2, row 1 gets 2 + 1 * 5 = 7, so every cell has its own key.
                            var uniqId = q + w * (int) reels.ReelCount;
                            _valueDescriptions.Add(uniqId, new IconValueDescription(
                                $"{Path}icon_{viewReels[q][w]}_stb.scene",
                                "",
                                0d,
                                uniqId,
                                "anticipation"));
                            reelsContainsAnticipation[viewReels[q][w]][q] = true;
                            _isStbAvailable = true;
                        }
                        else
                        {
                            var uniqId = q + w * (int) reels.ReelCount;
                            _valueDescriptions.Add(uniqId, new IconValueDescription(
                                $"{Path}icon_{viewReels[q][w]}_stb.scene",
                                "",
                                0d,
                                uniqId,
                                "anticipation2"));
                            _isStbAvailable = true;
                        }
                    }
                }
            }
        }
    }
}
