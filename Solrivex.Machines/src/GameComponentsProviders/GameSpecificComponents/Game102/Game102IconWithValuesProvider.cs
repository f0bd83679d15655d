/*
 * Adds anticipation overlays to scatter and wild cells on the visible reels by filling the
 * inherited value-description map, keyed by cell position. CreateValues resets a per-symbol,
 * per-reel flag table and asks IsWinPossible, reel by reel, whether any of ids 1, 21, 41 or 61
 * could still reach the configured win count. It then walks the visible grid and adds a
 * description for each qualifying cell: the first for a symbol on a reel is tagged "anticipation"
 * and later ones "anticipation2". CreateSystems registers portal, placement and render systems,
 * each ordered just before or after the engine's matching stage. ClearValues strips description
 * and scene components from every entity and marks each one dirty.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using System;

using reel_engine_pcl = reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Overlay provider for this game; the render system it creates receives this instance, so that
    /// system reads the descriptions built here.
    /// </summary>
    class Game102IconWithValuesProvider : AbstractIconWithValuesProvider
    {
        /// <summary>
        /// Resolved once in the constructor from the component name and used in ClearValues to test
        /// whether an entity carries a description.
        /// </summary>
        readonly Index _iconValueDescriptionIndex;
        /// <summary>
        /// Index of the "IconValueScene" component, used in ClearValues to decide whether that
        /// component is removed.
        /// </summary>
        readonly Index _iconValueSceneIndex;
        /// <summary>
        /// Source of AnticipationIcons, AnticipationReels and MinIconsForWin, which together decide
        /// in IsWinPossible whether a reel qualifies.
        /// </summary>
        protected IAnticipationConfig _anticipationConfig;

        /// <summary>
        /// CreateValues matches a cell against one of these eight ids before it indexes
        /// reelsContainsAnticipation by the cell's symbol, so that lookup always finds its key.
        /// </summary>
        private readonly List<int> _iconIds = new List<int>
        {
            1,
            21,
            41,
            61,
            2,
            22,
            42,
            62
        };

        /// <summary>
        /// Highest row index that counts when IsWinPossible scans earlier reels. It is 2 outside
        /// free spins and 3, 4 or 5 in modes "free4", "free5" and "free6"; any other free-spins
        /// name also gives 2.
        /// </summary>
        private int maxLineNumber
        {
            get
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    switch (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)
                    {
                        case ("free4"): { return 3; }
                        case ("free5"): { return 4; }
                        case ("free6"): { return 5; }
                        default: { return 2; }
                    }
                }
                return 2;
            }
        }

        /// <summary>
        /// For each id in _iconIds there are five flags, one per reel index 0–4. A flag turns true
        /// once a first "anticipation" description is added for that symbol on that reel.
        /// </summary>
        private Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();
        /// <summary>
        /// The base constructor runs first, so _reelsEngine is already available here for resolving
        /// component indexes.
        /// </summary>
        public Game102IconWithValuesProvider(Pulse.ServiceContainer container) : base(container)
        {
            _iconValueDescriptionIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconValueDescription");
            _iconValueSceneIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconValueScene");
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }

        /// <summary>
        /// Reports whether symbolId on this reel can still be part of a win, given how many earlier
        /// reels already qualified (iconsOnReels).
        /// </summary>
        private bool IsWinPossible(int symbolId, int reel, int iconsOnReels)
        {
            // Starts true and is only ever cleared, so a single earlier reel that fails the check
            // makes the result false.
            bool winning_possible = true;
            var contains_current = _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbolId);
            var currentResponse = _gameStateMachine.CurrentResponse;
            // Every reel left of the current one must show some anticipation icon (any of them,
            // not necessarily symbolId) within rows 0..maxLineNumber.
            for (var i = 0; i < reel; i++)
            {
                // Rows are judged with IndexOf, which returns a symbol's first occurrence. A
                // symbol that appears in row 1 and again in row 4 therefore passes even when
                // maxLineNumber is 2.
                if (!_anticipationConfig.AnticipationIcons.Any(x => currentResponse.ViewReels[i].Where(y => currentResponse.ViewReels[i].IndexOf(y) <= maxLineNumber).Contains(x)))
                {
                    winning_possible = false;
                }
            }
            // The position of symbolId in AnticipationIcons selects its row of AnticipationReels,
            // and count_reels is how many entries in that row are at or beyond the current reel.
            var count_reels = _anticipationConfig.
                AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].
                Count(r => r >= reel);
            // Needs symbolId somewhere on the current reel plus enough reels remaining. Example:
            // MinIconsForWin 3, iconsOnReels 1, count_reels 2 gives 3 − 1 = 2 ≤ 2, so the result
            // is true. Since iconsOnReels is never negative here, the second alternative holds
            // whenever the first does.
            return winning_possible && ((contains_current && count_reels >= _anticipationConfig.MinIconsForWin) ||
                (contains_current && ((_anticipationConfig.MinIconsForWin - iconsOnReels) <= count_reels)));

        }

        /// <summary>
        /// Each system's UpdateOrder is offset by one from an engine constant, so it runs directly
        /// before or after that engine stage.
        /// </summary>
        protected override void CreateSystems()
        {
            // Runs one step before the engine's portal update.
            var iconsWithValuesPortalSystem =
                new IconWithValuesPortalSystem(_reelsEngine.EntityEngine,
                                               _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig)
                {
                    UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 1
                };
            iconsWithValuesPortalSystem.Register();

            // Runs one step before the engine's placement update, and receives this provider.
            var iconWithValuesPlacementSystem =
                new IconWithValuesPlacementSystem(_reelsEngine.EntityEngine,
                                                  _reelsEngine.EntityCacheHolder, this)
                {
                    UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 1
                };
            iconWithValuesPlacementSystem.Register();
            // Stored in the inherited _renderSystem. Its order of RenderUpdateOrder + 1 makes it
            // run after the engine's own render pass.
            _renderSystem = new Game102IconWithValuesRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this)
            {
                UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1
            };
            _renderSystem.Register();
        }

        protected override void CreateValues()
        {
            // The flags are reset before the null check, so a missing response or missing reels
            // still leaves every flag false.
            foreach (var id in _iconIds)
            {
                reelsContainsAnticipation[id] = new bool[5];
                for (var i = 0; i < 5; i++)
                {
                    reelsContainsAnticipation[id][i] = false;
                }
            }
            // With no response or no view reels, no descriptions are added.
            if (_gameStateMachine.CurrentResponse == null || _gameStateMachine.CurrentResponse.ViewReels == null) return;
            var response = _gameStateMachine.CurrentResponse;
            var symbols = response.ViewReels;
            // Counts reels judged winnable so far. Passing it to later checks lowers the number of
            // further reels IsWinPossible requires.
            var iconsOnReels = 0;
            List<int> reel_winning = new List<int>();
            for (var i = 0; i < symbols.Count; i++)
            {
                // Short-circuit evaluation stops at the first id that passes, so a reel is counted
                // and listed at most once.
                if (IsWinPossible(1, i, iconsOnReels) ||
                    IsWinPossible(21, i, iconsOnReels) ||
                    IsWinPossible(41, i, iconsOnReels) ||
                    IsWinPossible(61, i, iconsOnReels))
                {
                    iconsOnReels++;
                    reel_winning.Add(i);
                }
            }

            // Reel and row counts come from the engine's internal config rather than from the
            // shape of ViewReels.
            var internalConfig = ((Container.GetService<reel_engine_pcl.ISlotGameEngineProvider>().GameEngine)
                as ReelsEngine).InternalConfig;
            for (var i = 0; i < internalConfig.ReelCount; ++i)
            {
                // Rows counted in AdditionalLines are left out, so only LineCount −
                // AdditionalLines rows per reel are examined.
                for (var j = 0; j < internalConfig.LineCount - internalConfig.AdditionalLines; ++j)
                {
                    // Id 1 qualifies in rows 0–2, and only on a reel in reel_winning. Ids 21, 41
                    // and 61 below allow one extra row each, up to rows 0–5.
                    if (response.ViewReels[i][j] == 1 && j < 3 && reel_winning.Contains(i))
                    {
                        // The first such cell of this symbol on the reel gets the "anticipation"
                        // tag and sets the flag. Every later one on the same reel gets
                        // "anticipation2".
                        if (!reelsContainsAnticipation[symbols[i][j]][i])
                        {
                            // The key is column + row × ReelCount; for example, with five reels,
                            // reel 2 row 1 gives 2 + 1 × 5 = 7. Each cell is visited once and
                            // matches at most one id, so a key is added at most once per call.
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/scatter_feature_3.scene", "", 0, anticipationIconId, "anticipation"));
                            reelsContainsAnticipation[symbols[i][j]][i] = true;
                        }
                        else
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/scatter_feature_3.scene", "", 0, anticipationIconId, "anticipation2"));
                        }
                    }
                    // Same handling as id 1, using the scatter_feature_4 scene and rows 0–3.
                    if (response.ViewReels[i][j] == 21 && j < 4 && reel_winning.Contains(i))
                    {
                        if (!reelsContainsAnticipation[symbols[i][j]][i])
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/scatter_feature_4.scene", "", 0, anticipationIconId, "anticipation"));
                            reelsContainsAnticipation[symbols[i][j]][i] = true;
                        }
                        else
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/scatter_feature_4.scene", "", 0, anticipationIconId, "anticipation2"));
                        }
                    }
                    // Same handling using the scatter_feature_5 scene and rows 0–4.
                    if (response.ViewReels[i][j] == 41 && j < 5 && reel_winning.Contains(i))
                    {
                        if (!reelsContainsAnticipation[symbols[i][j]][i])
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/scatter_feature_5.scene", "", 0, anticipationIconId, "anticipation"));
                            reelsContainsAnticipation[symbols[i][j]][i] = true;
                        }
                        else
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/scatter_feature_5.scene", "", 0, anticipationIconId, "anticipation2"));
                        }
                    }
                    // Same handling using the scatter_feature_6 scene and rows 0–5.
                    if (response.ViewReels[i][j] == 61 && j < 6 && reel_winning.Contains(i))
                    {
                        if (!reelsContainsAnticipation[symbols[i][j]][i])
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/scatter_feature_6.scene", "", 0, anticipationIconId, "anticipation"));
                            reelsContainsAnticipation[symbols[i][j]][i] = true;
                        }
                        else
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/scatter_feature_6.scene", "", 0, anticipationIconId, "anticipation2"));
                        }
                    }

                    // Ids 2, 22, 42 and 62 use the wild_feature scenes with the same row limits of
                    // 3 to 6, but they do not require the reel to be in reel_winning.
                    if (response.ViewReels[i][j] == 2 && j < 3)
                    {
                        if (!reelsContainsAnticipation[symbols[i][j]][i])
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/wild_feature_3.scene", "", 0, anticipationIconId, "anticipation"));
                            reelsContainsAnticipation[symbols[i][j]][i] = true;
                        }
                        else
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/wild_feature_3.scene", "", 0, anticipationIconId, "anticipation2"));
                        }
                    }
                    // Same wild handling using the wild_feature_4 scene and rows 0–3.
                    if (response.ViewReels[i][j] == 22 && j < 4)
                    {
                        if (!reelsContainsAnticipation[symbols[i][j]][i])
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/wild_feature_4.scene", "", 0, anticipationIconId, "anticipation"));
                            reelsContainsAnticipation[symbols[i][j]][i] = true;
                        }
                        else
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/wild_feature_4.scene", "", 0, anticipationIconId, "anticipation2"));
                        }
                    }
                    // Same wild handling using the wild_feature_5 scene and rows 0–4.
                    if (response.ViewReels[i][j] == 42 && j < 5)
                    {
                        if (!reelsContainsAnticipation[symbols[i][j]][i])
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/wild_feature_5.scene", "", 0, anticipationIconId, "anticipation"));
                            reelsContainsAnticipation[symbols[i][j]][i] = true;
                        }
                        else
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/wild_feature_5.scene", "", 0, anticipationIconId, "anticipation2"));
                        }
                    }
                    // Same wild handling using the wild_feature_6 scene and rows 0–5.
                    if (response.ViewReels[i][j] == 62 && j < 6)
                    {
                        if (!reelsContainsAnticipation[symbols[i][j]][i])
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/wild_feature_6.scene", "", 0, anticipationIconId, "anticipation"));
                            reelsContainsAnticipation[symbols[i][j]][i] = true;
                        }
                        else
                        {
                            var anticipationIconId = (int)(i + j * internalConfig.ReelCount);
                            _valueDescriptions.Add(anticipationIconId, new IconValueDescription("slot/machine/wild_feature_6.scene", "", 0, anticipationIconId, "anticipation2"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The base clear runs first; after that, overlay components are removed from entities
        /// directly.
        /// </summary>
        protected override void ClearValues()
        {
            base.ClearValues();
            var response = _gameStateMachine.CurrentResponse;
            var internalConfig = ((Container.GetService<reel_engine_pcl.ISlotGameEngineProvider>().GameEngine)
                as ReelsEngine).InternalConfig;

            // Iterates a list copy of the engine's entity array.
            var allEntities = _reelsEngine.EntityEngine.GetAllEntities().Array.ToList();
            foreach (var entity in allEntities)
            {
                // Removal happens only when the component is present, so entities without an
                // overlay are skipped.
                if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    entity.RemoveComponent("IconValueDescription");
                }

                if (entity.HasComponent<IconValueDescription>(_iconValueSceneIndex))
                {
                    entity.RemoveComponent("IconValueScene");
                }
                // Every entity, with or without an overlay, is flagged DirtyIconValue so that it
                // is processed again on the next update.
                entity.AddComponent("DirtyIconValue", true);
            }

        }
    }
}
