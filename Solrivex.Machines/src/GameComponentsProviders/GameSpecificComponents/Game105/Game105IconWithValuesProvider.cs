/*
 * Decides which reel icons get extra overlay scenes in this game. When values are created, icon
 * ids 1 and 14 that can still help an anticipated win get an anticipation overlay description,
 * keyed by entity index. When the state machine enters Stop, each MultipliedTotalWin group gets a
 * multiplier value, shown one after another. CreateValues fills the inherited description table,
 * and CreateSystems registers the placement and render systems with a reference to this provider.
 * IsWinPossible and minIconsForWin decide which icons qualify.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105
{
    using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
    using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using Pulse.Fsm;
    using Pulse.Scene;
    using ReelEngine.Actions.Infra;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameConfig;
    using ReelEngine.NetAPI;
    using System.Collections.Generic;
    using System.Linq;

    internal class Game105IconWithValuesProvider : AbstractIconWithValuesProvider
    {
        /// <summary>
        /// CreateValues resets this to false, then sets it to true whenever it adds at least one
        /// overlay description.
        /// </summary>
        public bool IsStbAvailable { get => this._isStbAvailable; }

        protected IAnticipationConfig _anticipationConfig;

        protected readonly ReelsEngine ReelEngine;

        /// <summary>
        /// During free spins whose FreeSpinsInfo.Event is anything but "started", the threshold
        /// drops to 2; otherwise it comes from the anticipation config.
        /// </summary>
        public int minIconsForWin => (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") ? 2 : this._anticipationConfig.MinIconsForWin;

        /// <summary>
        /// For each icon id, five flags mark the reels that already got their first anticipation
        /// overlay; CreateValues rebuilds them on every call.
        /// </summary>
        private Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();

        private readonly List<int> _iconIds = new List<int> { 1, 14 };

        private bool _isStbAvailable = false;

        /// <summary>
        /// Counts the configured anticipation reels at or after this reel and the earlier reels
        /// already showing the symbol. It returns false only when those reels are fewer than the
        /// threshold and the count still needed exceeds them. Example: threshold 3, two such reels,
        /// none found so far gives 3 - 0 &gt; 2, so false. Symbol 14 always passes.
        /// </summary>
        protected bool IsWinPossible(int symbolId, int reel)
        {
            if (symbolId == 14) { return true; }
            int symbolIdIndex = _anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId);

            int possibleWins = _anticipationConfig.AnticipationReels[symbolIdIndex].Count(r => r >= reel);
            var response = this._gameStateMachine.CurrentResponse;
            int current_wins = 0;
            // Only reels before the current one are scanned, so the current reel's own icons are
            // not counted.
            for (int i = 0; i < reel; i++)
            {
                if (response.ViewReels[i].Contains(symbolId)) { current_wins++; }
            }
            return !(possibleWins < this.minIconsForWin && (this.minIconsForWin - current_wins > possibleWins));
        }

        public Game105IconWithValuesProvider(ServiceContainer container) : base(container)
        {
            // Wraps the existing Stop enter action, so the multiplier sequence is built lazily
            // when Stop is entered and runs before the original action.
            this._gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(this.AddValuesToRespinIcons),
                this._gameStateMachine.Stop.EnterAction);
            this.ReelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            this._anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }
        protected override void CreateSystems()
        {
            var portalSystem = new IconWithValuesPortalSystem(this._reelsEngine.EntityEngine, this._reelsEngine.EntityCacheHolder,
                this._reelsEngine.InternalConfig);

            // Portal and placement run one step before the engine's matching systems, and
            // rendering runs one step after the engine's render system.
            portalSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 1;
            portalSystem.Register();
            var placementSystem = new IconWithValuesPlacementSystem(this._reelsEngine.EntityEngine, this._reelsEngine.EntityCacheHolder, this);

            placementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 1;
            placementSystem.Register();
            this._renderSystem = new Game105IconWithValuesRenderSystem(this._reelsEngine.EntityEngine, this._reelsEngine.EntityCacheHolder,
                this._iconNodeProvider.StaticIconsNode, this._iconNodeProvider.AnimIconsNode,
                this._sceneCache, this);
            this._renderSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1;
            this._renderSystem.Register();
        }

        protected override void CreateValues()
        {
            this._isStbAvailable = false;
            foreach(var iconId in _iconIds)
            {
                // The flags are sized for five reels whatever the reel count in the response.
                reelsContainsAnticipation[iconId] = new bool[5]; 
                for(int reel = 0; reel < 5; reel++)
                {
                    reelsContainsAnticipation[iconId][reel] = false;
                }
            }
            var reels = this._gameStateMachine.CurrentResponse?.ViewReels;
            var internalConfig = (this.Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>()
                .GameEngine as ReelsEngine)?.InternalConfig;
            // With no response or no ReelsEngine config, the flags are reset but nothing is added,
            // and IsStbAvailable stays false.
            if (reels == null || internalConfig == null)
                return;

            for (int reelNum = 0; reelNum < reels.Count; reelNum++)
            {
                for (int row = 0; row < reels[reelNum].Count; row++)
                {
                    if (!this._iconIds.Contains(reels[reelNum][row])) continue;
                    if (!IsWinPossible(reels[reelNum][row], reelNum)) continue;
                    // The first qualifying icon of that id on a reel uses "anticipation"; any
                    // further ones on the same reel use "anticipation2".
                    if (!(reelsContainsAnticipation[reels[reelNum][row]][reelNum]))
                    {
                        // The entity index is row-major over ReelCount: reel 2, row 1 with five
                        // reels gives 2 + 1 * 5 = 7.
                        int entityIndex = reelNum + (int)(row * internalConfig.ReelCount);
                        this._valueDescriptions.Add(entityIndex,
                            new IconValueDescription($"slot/icons/icon_{reels[reelNum][row]}_stb.scene", "", 0,
                            entityIndex, "anticipation"));
                        reelsContainsAnticipation[reels[reelNum][row]][reelNum] = true;
                        _isStbAvailable = true;
                    }
                    else
                    {
                        int entityIndex = reelNum + (int)(row * internalConfig.ReelCount);
                        this._valueDescriptions.Add(entityIndex,
                            new IconValueDescription($"slot/icons/icon_{reels[reelNum][row]}_stb.scene", "", 0,
                            entityIndex, "anticipation2"));
                        _isStbAvailable = true;
                    }
                }
            }
        }
        private AbstractAction AddValuesToRespinIcons()
        {
            // With no MultipliedTotalWin groups this returns a zero-length action, so Stop goes
            // straight to its original enter action.
            if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "MultipliedTotalWin"))
                return new EmptyIntervalAction(0);

            var multipliedTotalWin = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .Where(x => x.Type == "MultipliedTotalWin").ToList();
            // Sorts by the first position modulo ReelCount, then by the position divided by
            // ReelCount. With five reels, position 7 sorts by 2, then 1, which under the index
            // scheme above is reel first, then row.
            multipliedTotalWin.Sort((x, y) =>
            {
                int xRow = (int)(x.Positions.FirstOrDefault() % this.ReelEngine.ReelConfig.ReelCount).Value;
                int xReel = (int)(x.Positions.FirstOrDefault() / this.ReelEngine.ReelConfig.ReelCount).Value;
                int yRow = (int)(y.Positions.FirstOrDefault() % this.ReelEngine.ReelConfig.ReelCount).Value;
                int yReel = (int)(y.Positions.FirstOrDefault() / this.ReelEngine.ReelConfig.ReelCount).Value;

                if (xRow > yRow)
                    return 1;
                else if (xRow < yRow)
                    return -1;
                else
                {
                    if (xReel > yReel)
                        return 1;
                    else if (xReel < yReel)
                        return -1;
                    else
                        return 0;
                }
            });

            var actions = new List<AbstractAction>();

            foreach (var group in multipliedTotalWin)
            {
                var position = group.Positions[0].Value;
                // Only the first entity at the group's first position receives the value.
                var entity = this._reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();

                // For each group, adds the multiplier scene showing TotalJackPotWin and a
                // DirtyIconValue flag, then a 750 pause, so the values appear one at a time in
                // sorted order.
                actions.Add(new FuncIntervalAction(() =>
                {
                    entity.AddComponent("IconValueDescription",
                        new IconValueDescription("slot/icons/mult.scene", "mult_txt",
                            group.TotalJackPotWin, position, "win_0"));
                    entity.AddComponent("DirtyIconValue", true);
                }, true));
                actions.Add(new EmptyIntervalAction(750));
            }
            return new SequenceAction(actions);
        }
    }
}
