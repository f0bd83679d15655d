/*
 * Builds icon stop-behavior descriptions for Game99, one per cell, from the current spin's view
 * reels. The placement and render systems created in CreateSystems are given this provider.
 * CreateValues resets the per-reel anticipation flags and then walks every cell. Icons other than
 * IDs 12, 12000 and 13 get a plain anticipation scene when IsWinPossible holds. Those three IDs
 * get a price scene only when a SymbolPrice or SymbolPriceShow group starts at that cell, and hold
 * groups from the previous response keep held cells undescribed. Every described cell sets
 * IsStbAvailable.
 */
using System.Collections.Generic;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using ReelEngine.GameConfig;
using Solrivex.Machines.Slots.Common;
using System;
using System.Linq;
using ReelEngine.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game99IconStopbehaviorProvider : AbstractIconStopbehaviorProvider
    {
        protected List<int> _iconIds;
        protected IAnticipationConfig _anticipationConfig;
        protected readonly ReelsEngine ReelEngine;
        protected string Path;
        int _minIconsOnFs;
        protected bool _isStbAvailable = false;
        public bool IsStbAvailable => _isStbAvailable;
        /// <summary>
        /// Free spins that are not on their "started" spin use the constructor's minIconsOnFs
        /// (default 2). Base spins and the starting free spin use the configured MinIconsForWin.
        /// </summary>
        public int minIconsForWin => _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" ? _minIconsOnFs : _anticipationConfig.MinIconsForWin;
        private SlotSession _slotSession;

        /// <summary>
        /// Maps each icon ID to one flag per reel that marks whether the reel already has a
        /// description for that icon in the current pass. Later hits on the same reel then get the
        /// second animation variant.
        /// </summary>
        protected Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();

        /// <summary>
        /// By default, icon scenes are loaded from slot/icons/ and two icons are required during
        /// free spins. The engine is cast to ReelsEngine, which throws if the provider holds a
        /// different engine type.
        /// </summary>
        public Game99IconStopbehaviorProvider(ServiceContainer container, List<int> iconIds, string path = "slot/icons/", int minIconsOnFs = 2)
            : base(container)
        {
            _minIconsOnFs = minIconsOnFs;
            _iconIds = iconIds;
            Path = path;
            _slotSession = container.GetService<SlotSession>();

            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }

        /// <summary>
        /// Update orders are offsets from the engine's shared constants. Portal and placement run
        /// two steps before their standard slots, and render runs two steps after its standard
        /// slot.
        /// </summary>
        protected override void CreateSystems()
        {
            var _portalSystem = new IconStopbehaviorPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig) { UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 2 };
            _portalSystem.Register();

            var _iconStopbehaviorPlacementSystem = new IconStopbehaviorPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this) { UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 2 };
            _iconStopbehaviorPlacementSystem.Register();

            _renderSystem = new Game99IconStopBehaviorRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this, null) { UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 2 };
            _renderSystem.Register();
        }

        /// <summary>
        /// IDs 12 and 12000 are always treated as winnable. Otherwise reelsLeft counts this icon's
        /// anticipation reels at or after the current reel, and iconsOnLeftReels counts earlier
        /// reels that show the icon at least once. Example: minIconsForWin 3, anticipation reels
        /// {0,2,4}, reel 2, icon on reels 0 and 1. Then reelsLeft is 2 and iconsOnLeftReels is 2,
        /// and since 3 - 2 = 1 &lt;= 2 the method returns true.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            if (symbolId == 12 || symbolId == 12000)
            {
                return true;
            }
            // The anticipation reel list is chosen by this icon's index in AnticipationIcons, so
            // the two config lists must stay aligned.
            int reelsLeft = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            var resp = _gameStateMachine.CurrentResponse;
            int iconsOnLeftReels = 0;
            for (int i = 0; i < reel; i++)
            {
                if (resp.ViewReels[i].Contains(symbolId))
                {
                    iconsOnLeftReels++;
                }
            }

            return reelsLeft >= minIconsForWin || minIconsForWin - iconsOnLeftReels <= reelsLeft;
        }

        /// <summary>
        /// The flags for every configured icon are rebuilt before the response is read. This leaves
        /// them false even when there is no current response and nothing gets described.
        /// </summary>
        protected override void CreateValues()
        {
            _isStbAvailable = false;
            foreach (var iconId in _iconIds)
            {
                reelsContainsAnticipation[iconId] = new bool[ReelEngine.ReelConfig.ReelCount];
                for (int reel = 0; reel < ReelEngine.ReelConfig.ReelCount; reel++)
                {
                    reelsContainsAnticipation[iconId][reel] = false;
                }
            }

            var viewReels = _gameStateMachine.CurrentResponse?.ViewReels;
            var internalConfig = (Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine).InternalConfig;
            if (viewReels == null)
            {
                return;
            }

            for (int reel = 0; reel < viewReels.Count; reel++)
            {
                for (int row = 0; row < viewReels[reel].Count; row++)
                {
                    int symbolId = viewReels[reel][row];
                    if (!_iconIds.Contains(symbolId))
                    {
                        continue;
                    }

                    // Cells are numbered row by row across reels. With 5 reels, reel 2 row 1
                    // becomes 2 + 1 * 5 = 7.
                    int position = (int)(reel + row * internalConfig.ReelCount);
                    // IDs 12, 12000 and 13 skip the anticipation branch and are described only by
                    // the price-group checks below.
                    if (symbolId != 12 && symbolId != 12000 && symbolId != 13)
                    {
                        if (IsWinPossible(symbolId, reel))
                        {
                            string animation = "anticipation";
                            if (!reelsContainsAnticipation[symbolId][reel])
                            {
                                reelsContainsAnticipation[symbolId][reel] = true;
                            }
                            else
                            {
                                animation = "anticipation2";
                            }
                            _valueDescriptions.Add(position, new IconStopbehaviorDescription(string.Format("{0}icon_{1}_stb.scene", Path, symbolId), "", 0d, position, animation));
                            _isStbAvailable = true;
                        }
                        continue;
                    }

                    var current = _gameStateMachine.CurrentResponse;
                    var priceGroups = current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(x => x.Type == "SymbolPrice")
                        ? current.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList()
                        : null;

                    // A SymbolPrice group applies to a cell only when the group's first position
                    // is that cell. Its win is used unscaled.
                    if (priceGroups != null && priceGroups.Any(x => x.Positions.FirstOrDefault() == position))
                    {
                        var holdGroups = GetHoldPositionGroups();
                        // With no hold groups, or when the previous response's free spins have
                        // just finished, the cell is described. Otherwise only cells outside the
                        // first hold group are described.
                        if (holdGroups == null || holdGroups.Count == 0 || _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Event == "finished")
                        {
                            AddPriceDescription(position, symbolId, reel, priceGroups, 1d);
                        }
                        else if (!holdGroups.FirstOrDefault().Positions.Contains(position))
                        {
                            AddPriceDescription(position, symbolId, reel, priceGroups, 1d);
                        }
                    }

                    double totalBet = _slotSession.TotalBet;
                    var shownPrices = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");
                    // A position may match both marker groups; one already described from its
                    // SymbolPrice group is skipped, since the dictionary rejects duplicate keys.
                    if (shownPrices != null && shownPrices.Count() > 0 && shownPrices.Any(x => x.Positions.FirstOrDefault() == position) && !_valueDescriptions.ContainsKey(position))
                    {
                        var holdGroups = GetHoldPositionGroups();
                        var previous = _gameStateMachine.PreviousResponse;
                        // Unlike the SymbolPrice branch, this one scales the group's win by the
                        // session's total bet in the unheld case, while cells outside the held
                        // group keep multiplier 1. The finished check here also requires the
                        // previous response to be a free spin.
                        if (holdGroups == null || holdGroups.Count == 0 || previous != null && previous.IsFreeSpins && previous.FreeSpinsInfo.Event == "finished")
                        {
                            AddPriceDescription(position, symbolId, reel, shownPrices, totalBet);
                        }
                        else if (!holdGroups.FirstOrDefault().Positions.Contains(position))
                        {
                            AddPriceDescription(position, symbolId, reel, shownPrices, 1d);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hold positions are read from the previous response, not the current one. A null result
        /// means none, and callers treat it the same as an empty list.
        /// </summary>
        private List<SpecialSymbolGroup> GetHoldPositionGroups()
        {
            var previous = _gameStateMachine.PreviousResponse;
            if (previous?.SpecialSymbolGroups == null || !previous.SpecialSymbolGroups.Any(x => x.Type == "HoldPositions"))
            {
                return null;
            }
            return previous.SpecialSymbolGroups.Where(x => x.Type == "HoldPositions").ToList();
        }

        /// <summary>
        /// Only the first group whose first position equals this position is used; the callers
        /// check that such a group exists.
        /// </summary>
        private void AddPriceDescription(int position, int symbolId, int reel, IEnumerable<SpecialSymbolGroup> groups, double multiplier)
        {
            var groupsAtPosition = groups.Where(x => x.Positions.FirstOrDefault() == position).ToList();
            // With CollectCount 3 the animation is "anticipation_3", or "anticipation_3_2" when
            // this icon repeats on the same reel. A missing count gives 0.
            string animation = "anticipation_{0}";
            if (!reelsContainsAnticipation[symbolId][reel])
            {
                reelsContainsAnticipation[symbolId][reel] = true;
            }
            else
            {
                animation = "anticipation_{0}_2";
            }
            var group = groupsAtPosition.FirstOrDefault();
            // The shown value is TotalJackPotWin (0 when absent) times the multiplier. For
            // example, 50 with total bet 2 shows 100.
            _valueDescriptions.Add(position, new IconStopbehaviorDescription(string.Format("{0}icon_{1}_stb.scene", Path, symbolId), "win_txt", group.TotalJackPotWin.GetValueOrDefault() * multiplier, position, string.Format(animation, group.CollectCount.GetValueOrDefault())));
            _isStbAvailable = true;
        }
    }
}
