/*
 * Supplies per-cell value descriptions for icons that show a price, taken from the "SymbolPrice"
 * special symbol groups of the spin response. SetIconPrice fills them from the response itself.
 * SetIconPriceOnCollapse runs each time the collapse state is entered and fills them from the
 * current collapse round in the response's additional data. CreateSystems registers the Game162
 * placement and render systems, which read these descriptions and attach values to reel entities.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162.IconWithValues
{
    internal class Game162ExtendedMultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private readonly IGameConfig _gameConfig;
        private readonly SlotSession _slotSession;
        private Random _rand = new Random();


        public Game162ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _slotSession = container.GetService<SlotSession>();
            // Subscribed once here, so every collapse round refreshes the values.
            _gameStateMachine.BeginCollapseState.Entered += SetIconPriceOnCollapse;
        }

        protected override void CreateSystems()
        {
            // Placement runs one step after the default placement order, and rendering one step
            // before the default render order.
            var placementSystem = new Game162MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider,
                 ReelEngine.EntityCacheHolder, this)
            {
                UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1
            };
            placementSystem.Register();


            var renderSystem = new Game162MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this,
                ReelEngine.AnimatedIconsOnPlacment, ReelEngine.AnimNameOnPlacment)
            {
                UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder - 1
            };
            renderSystem.Register();
        }

        protected override void SetIconPrice()
        {
            // Keys 0 to 29 are reset to value 0 in state "default", so cells the response does not
            // name still have a description. Removing before adding replaces an entry without
            // throwing on a duplicate key.
            for (var i = 0; i < 30; i++)
            {
                if (_valueDescriptions.ContainsKey(i))
                    _valueDescriptions.Remove(i);
                    

                _valueDescriptions.Add(i, new MultiSceneIconValueDescription("icon_txt", 0, i, "default"));
            }

            var response = _gameStateMachine.CurrentResponse;

            // With no groups, or none of type SymbolPrice, only the defaults remain.
            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.All(g => g.Type != "SymbolPrice"))
            {
                return;
            }


            var specialSymbols = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");

            foreach (var symbol in specialSymbols)
            {

                // Each group is keyed by its first position, and an empty or null first position
                // gives 0. A later group at the same position replaces an earlier one.
                var position = symbol.Positions.FirstOrDefault().GetValueOrDefault();

                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }


                // The value is CollectCount, or null when CollectCount is absent, and the group's
                // SubType is used as the state name.
                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", symbol.CollectCount.HasValue ? symbol.CollectCount.Value : null, position, symbol.SubType));


            }
        }

        /// <summary>
        /// Follows the same steps as SetIconPrice, but reads the groups from CurrentRound of the
        /// response's AdditionalData cast to InternalCollapsingSpecGroup.
        /// </summary>
        protected void SetIconPriceOnCollapse()
        {


            for (var i = 0; i < 30; i++)
            {
                if (_valueDescriptions.ContainsKey(i))
                    _valueDescriptions.Remove(i);
                    

                _valueDescriptions.Add(i, new MultiSceneIconValueDescription("icon_txt", 0, i, "default"));
            }

            var response = _gameStateMachine.CurrentResponse;

            if ((response.AdditionalData as InternalCollapsingSpecGroup).CurrentRound.SpecialSymbolGroups == null ||
                (response.AdditionalData as InternalCollapsingSpecGroup).CurrentRound.SpecialSymbolGroups.All(g => 
                g.Type != "SymbolPrice"))
            {
                return;
            }


            var specialSymbols =
                (response.AdditionalData as InternalCollapsingSpecGroup).CurrentRound.SpecialSymbolGroups.Where(g =>
                    g.Type == "SymbolPrice");

            foreach (var symbol in specialSymbols)
            {

                var position = symbol.Positions.FirstOrDefault().GetValueOrDefault();

                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }


                _valueDescriptions.Add(position,
                    new MultiSceneIconValueDescription("icon_txt", symbol.CollectCount.HasValue ? symbol.CollectCount.Value : null, position,
                        symbol.SubType));
               


            }
        }


    }



}
