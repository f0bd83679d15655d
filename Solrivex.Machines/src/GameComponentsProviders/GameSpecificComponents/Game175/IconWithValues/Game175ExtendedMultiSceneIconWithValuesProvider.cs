/*
 * Gives Game175 icons a numeric value label, taken from the current response's SymbolPrize
 * special-symbol groups or, when there are none, from placeholder descriptions. The constructor
 * hooks the Init state so that, on entering it, stopped icon entities get an IconValue component
 * and a NeedUpdate flag. CreateSystems registers a placement system and a render system around the
 * engine's own update orders, so relocated icons get values before their scenes are drawn.
 * SetIconPrice refills the position-keyed _valueDescriptions cache inherited from the base
 * provider.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175.IconWithValues
{
    class Game175ExtendedMultiSceneIconWithValuesProvider: MultiSceneIconWithValuesProvider
    {
        readonly Random _rand = new Random();

        public Game175ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container)
            : base(container)
        {
            // Initial values are attached each time the state machine enters Init, using whatever
            // response is current at that moment.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        protected override void CreateSystems()
        {
            var placementSystem = new Game175MultiSceneIconWithValuesPlacementSystem(
                ReelEngine.EntityEngine, 
                IconResourceProvider, 
                ReelEngine.EntityCacheHolder, 
                this)
            {
                UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1
            };
            placementSystem.Register();

            var renderSystem = new Game175MultiSceneIconWithValuesRenderSystem(
                ReelEngine.EntityEngine, 
                IconResourceProvider, 
                ReelEngine.EntityCacheHolder, 
                ReelEngine.AnimatedIconsOnPlacment, 
                ReelEngine.AnimNameOnPlacment)
            {
                UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.RenderUpdateOrder - 1
            };
            renderSystem.Register();
        }

        private void AddInitValuesToIcons()
        {
            var indexDrawableId = ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex");

            var currentResponse = _gameStateMachine.CurrentResponse;

            // The null-conditional with == true treats a missing SpecialSymbolGroups list as
            // having no prize symbols instead of throwing.
            bool prizeSymbolExists = currentResponse.SpecialSymbolGroups?.Any(g => g.Type == "SymbolPrize") == true;

            if (!prizeSymbolExists)
            {
                //fake values
                for (int reel = 0; reel < ReelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (int line = 0; line < ReelEngine.ReelConfig.LineCount; line++)
                    {
                        // The ?. and FirstOrDefault leave entity null for an empty cell, and that
                        // cell is skipped.
                        var entity = ReelEngine.GetReelStopedEntities(reel, line, true)?.FirstOrDefault();                       

                        if (entity == null)
                        {
                            continue;
                        }

                        var drawId = entity.Get<int>(indexDrawableId);

                        MultiSceneIconValueDescription iconValueDescription = GetFakeValueDescription(reel, line, drawId);
                        entity.AddComponent("IconValue", iconValueDescription);
                        // NeedUpdate is added alongside every IconValue assignment in these files.
                        entity.AddComponent("NeedUpdate", true);
                    }
                }
            }
            else
            {
                var specialSymbolGroups = currentResponse.SpecialSymbolGroups
                    .Where(g => g.Type == "SymbolPrize");

                foreach (var specialSymbolGroup in specialSymbolGroups)
                {
                    for (int i = 0; i < specialSymbolGroup.Positions.Count; i++)
                    {
                        // Positions and PositionsWin are read in parallel by index, so the i-th
                        // win is the amount shown at the i-th position; null entries become 0.
                        var pos = specialSymbolGroup.Positions[i].GetValueOrDefault();

                        var amount = specialSymbolGroup.PositionsWin[i].GetValueOrDefault();

                        var entity = ReelEngine.IconAnimationHelper.GetEntities(pos).FirstOrDefault();

                        if (entity == null)
                        {
                            continue;
                        }

                        // Real values start in the default state here, whereas SetIconPrice stores
                        // them with the show state.
                        var iconValueDescription = new MultiSceneIconValueDescription("icon_txt", amount, pos, "default");
                        entity.AddComponent("IconValue", iconValueDescription);
                        entity.AddComponent("NeedUpdate", true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns early when no SymbolPrize group exists; entries at positions not listed in the
        /// response are left as they were.
        /// </summary>
        protected override void SetIconPrice()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;

            bool prizeSymbolExists = currentResponse.SpecialSymbolGroups?.Any(g => g.Type == "SymbolPrize") == true;

            if (!prizeSymbolExists)
            {
                return;
            }

            var specialSymbolGroups = currentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize");

            foreach (var specialSymbolGroup in specialSymbolGroups)
            {
                for (int i = 0; i < specialSymbolGroup.Positions.Count; i++)
                {
                    var pos = specialSymbolGroup.Positions[i].GetValueOrDefault();

                    var amount = specialSymbolGroup.PositionsWin[i].GetValueOrDefault();

                    // Removing first keeps Add from meeting a duplicate key, so when two groups
                    // list the same position the later group's amount wins.
                    if (_valueDescriptions.ContainsKey(pos))
                        _valueDescriptions.Remove(pos);

                    string state = "show";

                    var valueDescription = new MultiSceneIconValueDescription("icon_txt", amount, pos, state);
                    _valueDescriptions.Add(pos, valueDescription);
                }
            }
        }

        /// <summary>
        /// Draw id 10 gets text node icon_txt, fixed value 666 and state show; any other draw id
        /// gets no text node, value 0 and no state. A description object is returned in every case.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var pos = ReelEngine.GetPosition(reel, line);

            if (drawId != 10)
                return new MultiSceneIconValueDescription(null, 0, pos, null);

            return new MultiSceneIconValueDescription("icon_txt", 666, pos, "show");
        }
    }
}
