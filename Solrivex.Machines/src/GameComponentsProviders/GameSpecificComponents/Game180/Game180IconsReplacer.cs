/*
 * During free spins, rewrites the stopped icon at each reel position that has one after a respin
 * is recovered. Each such position gets the symbol of the SymbolPrize group that starts there, or
 * a fixed default symbol. Positions listed in the Deactivated group also have their "net" overlay
 * switched on. Positions come from the reels engine, symbol data comes from the current response,
 * and entity ids are replaced through a helper from another game.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    using System.Collections.Generic;
    using System.Linq;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
    using global::Pulse;
    using global::Pulse.Entities;
    using global::Pulse.Scene;
    using global::ReelEngine;
    using global::ReelEngine.GameComponents;
    using global::ReelEngine.GameComponentsProviders;
    using global::ReelEngine.GameStateMachine;
    using global::ReelEngine.NetAPI;
    using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
    using reelengine.pcl.src.GameComponentsProviders;

    /// <summary>
    /// Запрещает реиграть "дикие" бонусы, в случае если в DeactivateSymbols сервер прислал не null 
    /// </summary>
    public class Game180IconsReplacer
    {
        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private readonly Index _iconNodeIndex;

        public Game180IconsReplacer(ServiceContainer serviceContainer)
        {
            this._gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            this._reelsEngine = (MultiSceneReelsEngineV2) serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            // Component index used to read the scene node attached to each icon entity.
            this._iconNodeIndex = this._reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            this._iconResourceProvider = serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
        }

        /// <summary>
        /// First special symbol group of type Deactivated in the current response. It is null when
        /// there is no such group or when the response or its groups are null.
        /// </summary>
        private SpecialSymbolGroup Deactivated => this._gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "Deactivated");

        public void PreprocessViewReelsOnRespinRecovery()
        {
            if (!this._gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                return;
            }

            // A missing Deactivated group leaves an empty list, so no net is switched on.
            var deactivatedPositions = this.Deactivated?.Positions ?? new List<int?>();

            var symbolPrizeSpecialSymbolGroups = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(group => group.Type == "SymbolPrize");

            // Keys are each group's first position, and an empty or null first position maps to 0.
            // Two groups with the same first position make ToDictionary throw.
            var positionToSymbolPrizes = symbolPrizeSpecialSymbolGroups.ToDictionary(prize => prize.Positions.FirstOrDefault() ?? 0);

            for (int reel = 0; reel < this._reelsEngine.ReelConfig.ReelCount; reel++)
            {
                for (int line = 0; line < this._reelsEngine.ReelConfig.LineCount; line++)
                {
                    // Only the first stopped entity at each position is replaced, and positions
                    // without one are skipped.
                    var entity = this._reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault();

                    if (entity == null)
                    {
                        continue;
                    }

                    var replaceId = this._reelsEngine.GetPosition(reel, line);

                    // Positions holding a SymbolPrize get that group's SymbolId, with a null id
                    // becoming 0; every other position gets symbol 22.
                    Game141HelperComponent.ReplaceEntityId(
                        this._reelsEngine,
                        this._iconResourceProvider,
                        entity, 
                        positionToSymbolPrizes.TryGetValue(replaceId, out var symbolPrize) ? symbolPrize.SymbolId.GetValueOrDefault() : 22);

                    if (deactivatedPositions.Contains(replaceId))
                    {
                        // The net overlay is optional per icon, so an icon without a net node is
                        // left unchanged.
                        Pulse.Scene.Node iconNode = entity.Get<Pulse.Scene.Node>(this._iconNodeIndex);
                        Node net = iconNode.FindById("net");
                        if (net != null)
                        {
                            net.StateMachine.SwitchToState("on");
                        }
                    }
                }
            }
        }
    }
}
