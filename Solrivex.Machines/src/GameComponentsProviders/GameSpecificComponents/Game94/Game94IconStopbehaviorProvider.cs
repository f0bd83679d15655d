/*
 * Builds, for each spin, a map from grid position to a stop-effect description for icons in the
 * configured id list, and registers portal, placement and render systems, the last two of which
 * are given this provider. CreateValues clears the per-reel flags and walks the current response's
 * view reels. Regular icons get an anticipation scene only when IsWinPossible finds enough reels
 * left for a win. Symbols 12 and 12000 instead get scenes carrying a value taken from
 * "SymbolPrice" or "SymbolPriceShow" groups, filtered by the previous spin's "HoldPositions"
 * groups. IsStbAvailable then tells callers whether any description was added this spin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    /// <summary>
    /// Builds per-cell stop effects for icons listed in _iconIds: anticipation scenes while a win
    /// can still land, and value-bearing scenes for jackpot and collector symbols.
    /// </summary>
    class Game94IconStopbehaviorProvider : AbstractIconStopbehaviorProvider
    {
        /// <summary>
        /// Only symbols in this list are processed, so every later lookup of
        /// reelsContainsAnticipation by symbol id uses a key that CreateValues has just allocated.
        /// </summary>
        protected List<int> _iconIds;
        /// <summary>
        /// For each icon id, one flag per reel, set when that icon has already received its primary
        /// effect on that reel this spin; later copies on the same reel get the second-variant
        /// effect.
        /// </summary>
        protected Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();
        /// <summary>
        /// Supplies MinIconsForWin, AnticipationIcons and AnticipationReels, all read by
        /// IsWinPossible.
        /// </summary>
        protected IAnticipationConfig _anticipationConfig;
        /// <summary>
        /// Used only for ReelConfig.ReelCount, which sizes the flag arrays.
        /// </summary>
        protected readonly ReelEngine.GameComponents.ReelsEngine ReelEngine;
        /// <summary>
        /// Cleared at the start of CreateValues and set to true whenever a description is added.
        /// </summary>
        protected bool _isStbAvailable = false;
        public bool IsStbAvailable => _isStbAvailable;
        /// <summary>
        /// Prefix for scene files; with the default "slot/icons/" and symbol 7 the scene is
        /// "slot/icons/icon_7_stb.scene".
        /// </summary>
        protected string Path;
        /// <summary>
        /// The threshold minIconsForWin returns during free spins, except on the spin whose event
        /// is "started".
        /// </summary>
        private int _minIconsOnFs;
        /// <summary>
        /// Source of TotalBet, which scales collector values.
        /// </summary>
        private SlotSession _slotSession;
        /// <summary>
        /// During free spins, except on the spin whose event is "started", the threshold comes from
        /// the constructor value; otherwise from the anticipation config.
        /// </summary>
        public int minIconsForWin => _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"? _minIconsOnFs : _anticipationConfig.MinIconsForWin;

        /// <summary>
        /// When callers omit the last two arguments, the path defaults to "slot/icons/" and the
        /// free-spin threshold to 2.
        /// </summary>
        public Game94IconStopbehaviorProvider(ServiceContainer container, List<int> iconIds, string path = "slot/icons/", int minIconsOnFs = 2)
            : base(container)
        {
            _minIconsOnFs = minIconsOnFs;
            _iconIds = iconIds;
            Path = path;
            _slotSession = container.GetService<SlotSession>();
            // The engine from the provider is cast to ReelsEngine; an engine of any other type
            // makes this cast throw an InvalidCastException during construction.
            ReelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            // The anticipation config is captured here once, at construction.
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }

        /// <summary>
        /// Registers three systems with update orders offset from the engine's standard slots:
        /// portal and placement are moved two below their standard values, and render two above its
        /// own.
        /// </summary>
        protected override void CreateSystems()
        {
            // The portal system is given the engine's internal config rather than this provider.
            var portalSystem = new IconStopbehaviorPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            portalSystem.UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 2;
            portalSystem.Register();

            var placementSystem = new IconStopbehaviorPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this);
            placementSystem.UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 2;
            placementSystem.Register();

            _renderSystem = new IconStopbehaviorRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder,
                _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this);
            _renderSystem.UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 2;
            _renderSystem.Register();
        }

        /// <summary>
        /// Symbols 12 and 12000 always count as possibly winning; the rest must appear in
        /// AnticipationIcons, or the index is -1 and the lookup below throws.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            if (symbolId == 12 || symbolId ==12000)
                return true;

            // The symbol's index in AnticipationIcons selects which list of reels in
            // AnticipationReels applies to it.
            var reelIndex = _anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId);
            // Counts configured anticipation reels at or after this one, i.e. how many reels can
            // still add this symbol.
            var reelsAfterCurrent = _anticipationConfig.AnticipationReels[reelIndex].Count(r => r >= reel);
            var currentResponce = _gameStateMachine.CurrentResponse;
            int iconsBeforeCurrentCount = 0;

            // Counts earlier reels holding the symbol at least once, not the number of copies.
            // Example: threshold 3, one earlier reel with it, two reels left gives 3 - 1 <= 2, so
            // true.
            for (int i = 0; i < reel; i++)
            {
                if (currentResponce.ViewReels[i].Contains(symbolId))
                    iconsBeforeCurrentCount++;
            }
            
            // Example of a false result: with threshold 3, no earlier reel holding the symbol and
            // two reels left, 3 - 0 = 3 is greater than 2, so the icon gets no anticipation
            // effect.
            return reelsAfterCurrent >= minIconsForWin || minIconsForWin - iconsBeforeCurrentCount <= reelsAfterCurrent;
        }

        /// <summary>
        /// Rebuilds the per-spin state: flags are reset first so an icon's first stop on a reel
        /// gets the primary effect and later stops get the "_2" variant.
        /// </summary>
        protected override void CreateValues()
        {
            // Clearing this first means that a spin with no qualifying icons reports no available
            // effects.
            _isStbAvailable = false;
            foreach (var item in _iconIds)
            {
                // A new array is allocated for each id on every spin; the flags it starts with and
                // the loop below both leave every reel false.
                reelsContainsAnticipation[item] = new bool[ReelEngine.ReelConfig.ReelCount];

                for (int i = 0; i < ReelEngine.ReelConfig.ReelCount; i++)
                {
                    reelsContainsAnticipation[item][i] = false;
                }
            }

            // With no current response the reel walk is skipped, so this method adds no
            // descriptions.
            var viewReels = _gameStateMachine.CurrentResponse?.ViewReels;
            // Positions are computed with this internal config's reel count, while the flag arrays
            // are sized from ReelConfig.ReelCount.
            var internalConfig = ((Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine).InternalConfig);

            if (viewReels != null)
            {
                for (int reel = 0; reel < viewReels.Count; reel++)
                {
                    // Rows are scanned from index 0 upward, so on each reel the copy with the
                    // lowest row index gets the primary effect and any later copy gets the second
                    // variant.
                    for (int row = 0; row < viewReels[reel].Count; row++)
                    {
                        if (_iconIds.Contains(viewReels[reel][row]))
                        {
                            // Regular icons must pass the win check; symbols 12 and 12000 go to
                            // the value branch instead, which builds its effect names from a
                            // collect count.
                            if (viewReels[reel][row] != 12 && viewReels[reel][row] != 12000)
                            {
                                // A regular icon whose win can no longer land gets no description,
                                // and its flag on that reel stays unset.
                                if (IsWinPossible(viewReels[reel][row], reel))
                                {
                                    // Positions run row-major across reels: reel 2, row 1 on 5
                                    // reels gives 2 + 1 * 5 = 7.
                                    var position = (int)(reel + row * internalConfig.ReelCount);
                                    var effect = "anticipation";

                                    if (!reelsContainsAnticipation[viewReels[reel][row]][reel])
                                    {
                                        reelsContainsAnticipation[viewReels[reel][row]][reel] = true;
                                    }
                                    else
                                    {
                                        effect = "anticipation2";
                                    }

                                    // Dictionary.Add throws on a duplicate key, so each position
                                    // must be described only once per spin.
                                    _valueDescriptions.Add(position, new IconStopbehaviorDescription(string.Format("{0}icon_{1}_stb.scene", Path, viewReels[reel][row]), "", 0f, position, effect));
                                    _isStbAvailable = true;
                                }
                            }
                            else
                            {
                                // Uses the same row-major position as the regular branch, so it
                                // can be compared with the first entry of a group's Positions.
                                var position = (int)(reel + row * internalConfig.ReelCount);
                                // JACKPOT
                                var jackpotGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice")?.ToList();

                                // Jackpot values are shown only when a "SymbolPrice" group
                                // starts at this cell; a group is matched to a cell by its first
                                // position.
                                if (jackpotGroups != null && jackpotGroups.Any(x => x.Positions.FirstOrDefault() == position))
                                {
                                    // Hold positions are read from the previous response, not from
                                    // the current one.
                                    var holdPosition = _gameStateMachine.PreviousResponse?.SpecialSymbolGroups?.Where(x => x.Type == "HoldPositions")?.ToList();

                                    // With no hold positions on the previous spin, or once free
                                    // spins finished, every jackpot cell is described; otherwise
                                    // only cells not already held.
                                    if ((holdPosition == null || holdPosition.Count() == 0) || _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Event == "finished")
                                    {
                                        // When several groups start at this cell, only the first
                                        // one supplies both the value and the count.
                                        var collectedJackpot = jackpotGroups.Where(x => x.Positions.FirstOrDefault() == position).ToList();
                                        // The placeholder is filled with the group's CollectCount:
                                        // a count of 3 gives "anticipation_3", and a second copy
                                        // on the same reel gets "anticipation_3_2".
                                        var effect = "anticipation_{0}";

                                        if (!reelsContainsAnticipation[viewReels[reel][row]][reel])
                                        {
                                            reelsContainsAnticipation[viewReels[reel][row]][reel] = true;
                                        }
                                        else
                                        {
                                            effect = "anticipation_{0}_2";
                                        }

                                        // Jackpot values are shown unscaled in the "win_txt"
                                        // field, and a missing TotalJackPotWin is shown as 0.
                                        _valueDescriptions.Add(position, new IconStopbehaviorDescription(string.Format("{0}icon_{1}_stb.scene", Path, viewReels[reel][row]),
                                            "win_txt", collectedJackpot.FirstOrDefault().TotalJackPotWin ?? 0,
                                            position,
                                            string.Format(effect, collectedJackpot.FirstOrDefault().CollectCount ?? 0)));
                                        _isStbAvailable = true;
                                    }
                                    else
                                    {
                                        // Only the first hold group's positions are checked, so a
                                        // cell listed only in a later hold group is still
                                        // described.
                                        if (holdPosition != null && holdPosition.Count() != 0 && !holdPosition.FirstOrDefault().Positions.Contains(position))
                                        {
                                            var collectedJackpot = jackpotGroups.Where(x => x.Positions.FirstOrDefault() == position).ToList();
                                            var effect = "anticipation_{0}";

                                            if (!reelsContainsAnticipation[viewReels[reel][row]][reel])
                                            {
                                                reelsContainsAnticipation[viewReels[reel][row]][reel] = true;
                                            }
                                            else
                                            {
                                                effect = "anticipation_{0}_2";
                                            }

                                            // Same description as the unfiltered case above, added
                                            // only for cells that are not held.
                                            _valueDescriptions.Add(position, new IconStopbehaviorDescription(string.Format("{0}icon_{1}_stb.scene", Path, viewReels[reel][row]),
                                                "win_txt", collectedJackpot.FirstOrDefault().TotalJackPotWin ?? 0,
                                                position,
                                                string.Format(effect, collectedJackpot.FirstOrDefault().CollectCount ?? 0)));
                                            
                                            _isStbAvailable = true;
                                        }
                                    }
                                }

                                // COLLECTORS
                                var totalWin = _slotSession.TotalBet;
                                // Collector values are scaled by the session total bet, so a group
                                // value of 5 at a bet of 2 shows 10.
                                var jackpotShowGroups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");

                                // The ContainsKey check skips a cell already described by the
                                // jackpot branch, so a cell that starts both kinds of group keeps
                                // its jackpot value and the Add below cannot hit a duplicate key.
                                if (jackpotShowGroups != null && jackpotShowGroups.Any(x => x.Positions.FirstOrDefault() == position) && !_valueDescriptions.ContainsKey(position))
                                {
                                    // Hold groups are read again from the previous response, using
                                    // the same rule as the jackpot branch.
                                    var holdPosition = _gameStateMachine.PreviousResponse?.SpecialSymbolGroups?.Where(x => x.Type == "HoldPositions")?.ToList();

                                    // Same hold-position rule as the jackpot branch, applied to
                                    // "SymbolPriceShow" groups.
                                    if ((holdPosition == null || holdPosition.Count() == 0) || _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Event == "finished")
                                    {
                                        // As in the jackpot branch, only the first group starting
                                        // at this cell is used.
                                        var collectedJackpot = jackpotShowGroups.Where(x => x.Positions.FirstOrDefault() == position).ToList();

                                        // Unlike the jackpot branch, the flag is set only after
                                        // choosing the primary effect, with the same outcome.
                                        if (!reelsContainsAnticipation[viewReels[reel][row]][reel])
                                        {
                                            // The shown value is the group value times the session
                                            // total bet; a missing group value gives 0.
                                            _valueDescriptions.Add(position, new IconStopbehaviorDescription(string.Format("{0}icon_{1}_stb.scene", Path, viewReels[reel][row]),
                                                "win_txt", collectedJackpot.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * totalWin,
                                                position, string.Format("anticipation_{0}", collectedJackpot.FirstOrDefault().CollectCount ?? 0)));

                                            reelsContainsAnticipation[viewReels[reel][row]][reel] = true;
                                        }
                                        else
                                        {
                                            // Second-variant effect for a later copy on the same
                                            // reel; the flag is already set, so it is left as is.
                                            _valueDescriptions.Add(position, new IconStopbehaviorDescription(string.Format("{0}icon_{1}_stb.scene", Path, viewReels[reel][row]),
                                                "win_txt", collectedJackpot.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * totalWin,
                                                position, string.Format("anticipation_{0}_2", collectedJackpot.FirstOrDefault().CollectCount ?? 0)));
                                        }

                                        _isStbAvailable = true;
                                    }
                                    else
                                    {
                                        // This branch reads the show groups and scales values by
                                        // the total bet, like the branch above.
                                        if (holdPosition != null && holdPosition.Count() != 0 && !holdPosition.FirstOrDefault().Positions.Contains(position))
                                        {
                                            // Cells outside the first hold group take their value
                                            // from the first show group that starts at them.
                                            var collectedJackpot = jackpotShowGroups.Where(x => x.Positions.FirstOrDefault() == position).ToList();
                                            var effect = "anticipation_{0}";

                                            if (!reelsContainsAnticipation[viewReels[reel][row]][reel])
                                            {
                                                reelsContainsAnticipation[viewReels[reel][row]][reel] = true;
                                            }
                                            else
                                            {
                                                effect = "anticipation_{0}_2";
                                            }

                                            // Scaled by the total bet like the unfiltered
                                            // collector case, with the effect name chosen by the
                                            // reel flag above.
                                            _valueDescriptions.Add(position, new IconStopbehaviorDescription(string.Format("{0}icon_{1}_stb.scene", Path, viewReels[reel][row]),
                                                "win_txt", collectedJackpot.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * totalWin,
                                                position,
                                                string.Format(effect, collectedJackpot.FirstOrDefault().CollectCount ?? 0)));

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
    }
}
