/*
 * Builds per-spin stop-behaviour descriptions for a reel engine by deciding, for each visible cell
 * of the current spin response, whether its icon plays an anticipation scene and, for icon 13,
 * what value label it shows. CreateSystems registers portal, placement and render systems next to
 * the engine's own update steps and passes this provider to the latter two. CreateValues fills the
 * inherited _valueDescriptions keyed by cell position and sets IsStbAvailable. For icons other
 * than 13, IsWinPossible and minIconsForWin decide whether the symbol can still reach a win, using
 * the anticipation config and the reels already shown. reelsContainsAnticipation is rebuilt on
 * each CreateValues call and records, per icon and reel, whether a first anticipation was given,
 * so later ones on that reel take a second label variant.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game107IconStopbehaviorProvider : AbstractIconStopbehaviorProvider
    {
        protected List<int> _iconIds;
        /// <summary>
        /// Keyed by icon id from _iconIds, with one flag per reel. A set flag switches later cells
        /// of that icon on that reel to the "_2" or "anticipation2" label.
        /// </summary>
        protected Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();
        protected IAnticipationConfig _anticipationConfig;
        protected bool _isStbAvailable = false;
        public bool IsStbAvailable => _isStbAvailable;
        protected readonly ReelsEngine ReelEngine;
        protected string Path;
        private int _minIconsOnFs;
        private SlotSession _slotSession;
        /// <summary>
        /// During free spins, except on the response whose FreeSpinsInfo event is "started", the
        /// threshold is the constructor's minIconsOnFs (2 by default); otherwise it comes from the
        /// anticipation config. FreeSpinsInfo is read without a null check once IsFreeSpins is
        /// true.
        /// </summary>
        public int minIconsForWin => _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" ? _minIconsOnFs : _anticipationConfig.MinIconsForWin;

        /// <summary>
        /// The engine, session and anticipation config are read once here, so those services must
        /// be registered before construction; Path prefixes every scene name built in CreateValues.
        /// </summary>
        public Game107IconStopbehaviorProvider(ServiceContainer container, List<int> iconIds, string path = "slot/icons/", int minIconsOnFs = 2) : base(container)
        {
            _minIconsOnFs = minIconsOnFs;
            _iconIds = iconIds;
            Path = path;
            _slotSession = container.GetService<SlotSession>();
            // A direct cast, so a GameEngine that is not a ReelsEngine throws InvalidCastException
            // at construction.
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }

        protected override void CreateSystems()
        {
            IconStopbehaviorPortalSystem iconStopbehaviorPortalSystem = new IconStopbehaviorPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            // Portal and placement systems are offset two below the engine's matching update
            // orders, and the render system two above its render order.
            iconStopbehaviorPortalSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 2;
            iconStopbehaviorPortalSystem.Register();

            IconStopbehaviorPlacementSystem iconStopbehaviorPlacementSystem = new IconStopbehaviorPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this);
            iconStopbehaviorPlacementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 2;
            iconStopbehaviorPlacementSystem.Register();

            // These scene names use a fixed "slot/icons/" prefix for icons 1 and 13 regardless of
            // Path; with the default Path they equal the names CreateValues builds for those
            // icons.
            string[] icon1 = new string[] { string.Format("slot/icons/icon_{0}_stb.scene", 1), string.Format("slot/icons/icon_{0}_stb.scene", 13) };

            _renderSystem = new IconStopbehaviorRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this, icon1.ToList());
            _renderSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 2;
            _renderSystem.Register();
        }

        /// <summary>
        /// Decides whether a non-13 symbol seen on this reel can still reach minIconsForWin,
        /// combining reels still able to show it with reels before it that already did.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            // Icon 13 always passes, although CreateValues routes icon 13 through its own branch
            // before calling this.
            if(symbolId == 13)
            {
                return true;
            }
            // Counts entries of the symbol's anticipation-reel list that are at or beyond this
            // reel. The list is picked by the symbol's index in AnticipationIcons, so both
            // collections must be aligned; a symbol absent from AnticipationIcons gives index -1.
            int winIconsCount = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            ISpinResponse response = _gameStateMachine.CurrentResponse;

            int baseResponseWinIconsCount = 0;

            // Counts earlier reels showing the symbol at least once; several copies on one reel
            // still count once.
            for(int i = 0; i < reel; i++)
            {
                if(response.ViewReels[i].Contains(symbolId))
                {
                    baseResponseWinIconsCount++;
                }
            }

            // Example: min 3, anticipation reels {0,2,4}, reel 3 gives 1 remaining; with 2 earlier
            // reels holding the symbol, 3 - 2 = 1 <= 1 is true, with only 1 it is 2 <= 1, false.
            return winIconsCount >= minIconsForWin || minIconsForWin - baseResponseWinIconsCount <= winIconsCount;
        }

        protected override void CreateValues()
        {
            // Reset first so a spin that adds no description leaves IsStbAvailable false.
            _isStbAvailable = false;
            foreach(var icon in _iconIds)
            {
                // Fresh arrays each call, so anticipation flags never carry over from one spin to
                // the next.
                reelsContainsAnticipation[icon] = new bool[ReelEngine.ReelConfig.ReelCount];
                for(int i = 0; i < ReelEngine.ReelConfig.ReelCount; i++)
                {
                    reelsContainsAnticipation[icon][i] = false;
                }
            }

            // A null response or ViewReels skips every description below.
            List<List<int>> icons = _gameStateMachine.CurrentResponse?.ViewReels;
            var InternalConfig = (Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine).InternalConfig;

            if(icons != null)
            {

                // ViewReels is reel-major (outer index reel, inner index row), so on each reel the
                // top row is visited first and takes the first-anticipation label.
                for(var reelIndex = 0; reelIndex < icons.Count; reelIndex++)
                {
                    for(var iconIndex = 0; iconIndex < icons[reelIndex].Count; iconIndex++)
                    {
                        // Only icons listed in _iconIds are handled, which also ensures
                        // reelsContainsAnticipation has a key for the icon.
                        if(_iconIds.Contains(icons[reelIndex][iconIndex]))
                        {
                            if(icons[reelIndex][iconIndex] == 13)
                            {
                                // Row-major cell index: with 5 reels, reel 2 row 1 gives 2 + 1 * 5
                                // = 7. Response group Positions are compared against this value.
                                int position = (int)(reelIndex + iconIndex * InternalConfig.ReelCount);
                                var symbolPriceGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();

                                // A SymbolPrice group matches only when its first position is this
                                // cell, which also makes bonusGroup below non-empty.
                                if(symbolPriceGroups != null && symbolPriceGroups.Any(x => x.Positions.FirstOrDefault() == position))
                                {
                                    // HoldPositions groups of the previous response mark cells
                                    // held over from it; only the first such group is checked
                                    // below.
                                    var holdGroups = _gameStateMachine.PreviousResponse?.SpecialSymbolGroups?.Where(x => x.Type == "HoldPositions").ToList();
                                    // With nothing held, or when the previous response's free
                                    // spins event is "finished", the priced cell is labelled
                                    // without the hold check.
                                    if(holdGroups == null || holdGroups.Count() == 0 || _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Event == "finished")
                                    {
                                        // The group is found by its first position.
                                        var bonusGroup = symbolPriceGroups.Where(x => x.Positions.FirstOrDefault() == position).ToList();
                                        var anticipationString = "anticipation_{0}";
                                        // The first priced icon 13 on a reel gets
                                        // "anticipation_{count}", later ones on the same reel
                                        // "anticipation_{count}_2"; with CollectCount 4 that is
                                        // "anticipation_4" then "anticipation_4_2".
                                        if(reelsContainsAnticipation[icons[reelIndex][iconIndex]][reelIndex])
                                        {
                                            anticipationString = "anticipation_{0}_2";
                                        } else
                                        {
                                            reelsContainsAnticipation[icons[reelIndex][iconIndex]][reelIndex] = true;
                                        }

                                        // Dictionary.Add throws if the position already has a
                                        // description, so the show-money branch below skips a
                                        // position described here.
                                        _valueDescriptions.Add(position, new IconStopbehaviorDescription(
                                            string.Format("{0}icon_{1}_stb.scene", Path, icons[reelIndex][iconIndex]), "win_txt", bonusGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(),
                                            position, string.Format(anticipationString, bonusGroup.FirstOrDefault().CollectCount.GetValueOrDefault())
                                        ));
                                        _isStbAvailable = true;
                                    } else
                                    {
                                        // Cells listed in the first hold group get no description,
                                        // so a held cell keeps no new label.
                                        if(holdGroups != null && holdGroups.Count() != 0)
                                        {
                                            if(!holdGroups.FirstOrDefault().Positions.Contains(position))
                                            {
                                                // Same lookup and labelling as the unheld case; the
                                                // value is TotalJackPotWin as given, not scaled by
                                                // the bet.
                                                var bonusGroup = symbolPriceGroups.Where(x => x.Positions.FirstOrDefault() == position).ToList();
                                                var anticipationString = "anticipation_{0}";
                                                if(reelsContainsAnticipation[icons[reelIndex][iconIndex]][reelIndex])
                                                {
                                                    anticipationString = "anticipation_{0}_2";
                                                } else
                                                {
                                                    reelsContainsAnticipation[icons[reelIndex][iconIndex]][reelIndex] = true;
                                                }
                                                _valueDescriptions.Add(position, new IconStopbehaviorDescription(
                                                    string.Format("{0}icon_{1}_stb.scene", Path, icons[reelIndex][iconIndex]), "win_txt", bonusGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(),
                                                    position, string.Format(anticipationString, bonusGroup.FirstOrDefault().CollectCount.GetValueOrDefault())
                                                ));
                                                _isStbAvailable = true;
                                            }
                                        }
                                    }
                                }
                                //--------SHOW MONEY-----------
                                var totalBet = _slotSession.TotalBet;
                                // These groups come from the inherited marker lookup with
                                // "SymbolPriceShow" rather than filtering SpecialSymbolGroups by
                                // Type as above.
                                var specialSymbols = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");
                                // Any guarantees that bonusGroup found below is non-empty, so its
                                // FirstOrDefault is not null.
                                if(specialSymbols != null && specialSymbols.Any(x => x.Positions.FirstOrDefault() == position) && !_valueDescriptions.ContainsKey(position))
                                {
                                    // Same hold rule as the SymbolPrice branch: unheld cells, or
                                    // all cells after free spins finished, are labelled.
                                    var holdGroups = _gameStateMachine.PreviousResponse?.SpecialSymbolGroups?.Where(x => x.Type == "HoldPositions").ToList();
                                    if(holdGroups == null || holdGroups.Count() == 0 || _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Event == "finished")
                                    {
                                        var bonusGroup = specialSymbols.Where(x => x.Positions.FirstOrDefault() == position).ToList();
                                        var anticipationString = "anticipation_{0}";
                                        if(!reelsContainsAnticipation[icons[reelIndex][iconIndex]][reelIndex])
                                        {
                                            // Show-money values are TotalJackPotWin times the
                                            // session's total bet, e.g. 5 with a total bet of 2
                                            // gives 10.
                                            _valueDescriptions.Add(position, new IconStopbehaviorDescription(
                                                string.Format("{0}icon_{1}_stb.scene", Path, icons[reelIndex][iconIndex]), "win_txt", bonusGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * totalBet,
                                                position, string.Format(anticipationString, bonusGroup.FirstOrDefault().CollectCount.GetValueOrDefault())
                                            ));
                                            reelsContainsAnticipation[icons[reelIndex][iconIndex]][reelIndex] = true;
                                        } else
                                        {
                                            // Replace turns "{0}_2" into "anticipation_{0}_2", so
                                            // CollectCount 4 yields "anticipation_4_2", the same
                                            // second variant as the SymbolPrice branch.
                                            _valueDescriptions.Add(position, new IconStopbehaviorDescription(
                                               string.Format("{0}icon_{1}_stb.scene", Path, icons[reelIndex][iconIndex]), "win_txt", bonusGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * totalBet,
                                               position, string.Format("{0}_2".Replace("{0}", anticipationString), bonusGroup.FirstOrDefault().CollectCount.GetValueOrDefault())
                                           ));
                                        }
                                        _isStbAvailable = true;
                                    } else
                                    {

                                        if(holdGroups != null && holdGroups.Count() != 0)
                                        {
                                            // A cell in the first hold group is skipped here as
                                            // well.
                                            if(!holdGroups.FirstOrDefault().Positions.Contains(position))
                                            {
                                                var bonusGroup = specialSymbols.Where(x => x.Positions.FirstOrDefault() == position).ToList();
                                                var anticipationString = "anticipation_{0}";
                                                // The flag is shared with the SymbolPrice branch, so
                                                // a priced icon 13 earlier on this reel already
                                                // forces the "_2" variant.
                                                if(!reelsContainsAnticipation[icons[reelIndex][iconIndex]][reelIndex])
                                                {
                                                    _valueDescriptions.Add(position, new IconStopbehaviorDescription(
                                                        string.Format("{0}icon_{1}_stb.scene", Path, icons[reelIndex][iconIndex]), "win_txt", bonusGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * totalBet,
                                                        position, string.Format(anticipationString, bonusGroup.FirstOrDefault().CollectCount.GetValueOrDefault())
                                                    ));
                                                    reelsContainsAnticipation[icons[reelIndex][iconIndex]][reelIndex] = true;
                                                } else
                                                {
                                                    _valueDescriptions.Add(position, new IconStopbehaviorDescription(
                                                       string.Format("{0}icon_{1}_stb.scene", Path, icons[reelIndex][iconIndex]), "win_txt", bonusGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * totalBet,
                                                       position, string.Format("{0}_2".Replace("{0}", anticipationString), bonusGroup.FirstOrDefault().CollectCount.GetValueOrDefault())
                                                   ));
                                                }
                                                _isStbAvailable = true;
                                            }
                                        }
                                    }
                                }
                            } 
                            else if(IsWinPossible(icons[reelIndex][iconIndex], reelIndex))
                            {
                                // Reached only when IsWinPossible allows this reel; position uses
                                // the same row-major formula as icon 13.
                                var batchPosition = (int)(reelIndex + iconIndex * InternalConfig.ReelCount);
                                // Non-13 icons use "anticipation" for the first on a reel and
                                // "anticipation2" afterwards, a different naming from icon 13's
                                // "_2" suffix.
                                var type = "anticipation";
                                if(!reelsContainsAnticipation[icons[reelIndex][iconIndex]][reelIndex])
                                {
                                    reelsContainsAnticipation[icons[reelIndex][iconIndex]][reelIndex] = true;
                                } else
                                {
                                    type = "anticipation2";
                                }
                                // Empty text and zero value: these descriptions only select the
                                // anticipation scene and label.
                                _valueDescriptions.Add(batchPosition, new IconStopbehaviorDescription(
                                   string.Format("{0}icon_{1}_stb.scene", Path, icons[reelIndex][iconIndex]), "", 0, batchPosition, type
                               ));
                                // Any single description makes stop behaviour available for the
                                // spin.
                                _isStbAvailable = true;
                            }
                        }
                    }
                }
            } 
        }
    }
}
