/*
 * Supplies value labels for icon positions by extending the Game117 provider. It registers its own
 * placement system and a render system, each ordered one step after the engine's standard
 * placement and render steps. SetIconPrice fills the shared _valueDescriptions map from the
 * current spin response's special symbol groups. GetFakeValueDescription instead builds random
 * display values for a reel cell, chosen by draw id.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine;
using ReelEngine.GameComponents;
using System;
using System.Collections.Generic;

using System.Linq;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game127
{
    internal class Game127MultiSceneIconWithValuesProvider : Game117MultiSceneIconWithValuesProvider
    {
        /// <summary>
        /// Both draw ids default to 13, so with the defaults a matching drawId always takes the
        /// first, bet-scaled branch of GetFakeValueDescription.
        /// </summary>
        public Game127MultiSceneIconWithValuesProvider(ServiceContainer container, int drawIdWithCredits = 13,
                                                        int trippleIdWithCredits = 13, string marker = "SymbolPrice") :
            base(container, drawIdWithCredits, trippleIdWithCredits, marker)
        {
        }

        protected override void CreateSystems()
        {
        	// UpdateOrder of PlacmentUpdateOrder + 1 runs this system right after the engine's
        	// placement step.
        	var placementSystem = new Game127MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine,
                                                                         IconResourceProvider,
                                                                         ReelEngine.EntityCacheHolder,
                                                                         this)
											                            {UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1};
            placementSystem.Register();

            // Likewise RenderUpdateOrder + 1 runs the render system right after the engine's own
            // render step.
            var systemRender = new MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine,
                                                                        IconResourceProvider,
                                                                        ReelEngine.EntityCacheHolder,
                                                                        this)
											                            {UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1};
            systemRender.Register();
            
        }
        /// <summary>
        /// Works on the response held by _gameStateMachine, so it reflects whatever spin is current
        /// when called; it returns early when no group carries the marker type.
        /// </summary>
        protected override void SetIconPrice()
        {
            var spinResult = _gameStateMachine.CurrentResponse;
            if (spinResult.SpecialSymbolGroups == null ||
                !spinResult.SpecialSymbolGroups.Any(g => g.Type == _marker))
            {
                return;
            }

            var priceInfoList = spinResult.SpecialSymbolGroups.Where(g => g.Type == _marker);
            foreach (var priceInfo in priceInfoList)
            {
                // "expand" and "normal" groups are skipped, so any entry already stored at their
                // position stays as it was.
                if (priceInfo.SubType == "expand" || priceInfo.SubType == "normal")
                {
                    continue;
                }

                // Uses the group's first position only; a null first element or an empty list
                // gives position 0.
                int position = priceInfo.Positions.FirstOrDefault()??0;
                // Dictionary.Add throws on a duplicate key, so the old entry is removed first and
                // a later group at the same position replaces an earlier one.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }
                // The jackpot win is the default; "multiplier" and "freeGame" groups show
                // CollectCount instead, e.g. a multiplier group with CollectCount 3 stores 3.
                double? value = priceInfo.TotalJackPotWin;

                if (priceInfo.SubType == "multiplier")
                {
                    value = priceInfo.CollectCount;
                }
                if (priceInfo.SubType == "freeGame")
                {
                    value = priceInfo.CollectCount;
                }
                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", value, position, "spin_tale"));

            }
        }

        /// <summary>
        /// Returns null when drawId matches none of the credit id, the triple id or 7.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            double bet = _slotSession.TotalBet;

            if (drawId == _drawIdWithCredits)
            {
                // Each switch branch yields _rand.Next(4, 10) times the total bet, an integer from
                // 4 to 9 scaled by the bet; with a bet of 2 the value lands between 8 and 18.
                int randIndex = _rand.Next(5);
                switch (randIndex)
                {
                    case 1:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * 1 * bet,
                                                                  position, 
                                                                  "spin_tale");
                    case 2:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * 1 * bet,
                                                                  position, 
                                                                  "spin_tale");
                    case 3:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * 1 * bet,
                                                                  position, 
                                                                  "spin_tale");
                    default:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * 1 * bet,
                                                                  position,
                                                                  "spin_tale");
                }
            }

            if (drawId == _tripleIdWithCredits)
            {
                // _rand.Next(8) returns 0 to 7, so the value comes from the first eight list
                // entries, e.g. index 2 gives 7; it is not scaled by the bet.
                int randIndex = _rand.Next(8);
                var fakeTripleValue = new List<int>() { 3, 5, 7, 8, 10, 15, 20, 25, 25 };
                return new MultiSceneIconValueDescription("icon_txt", fakeTripleValue[randIndex], position, "spin_tale");
            }
            if (drawId == 7)
            {
                int randIndex = _rand.Next(8);
                // Same scheme with a second list, where index 2 gives 5.
                var fakeTripleValue = new List<int>() { 2, 3, 5, 8, 10, 15, 20, 25, 25 };
                return new MultiSceneIconValueDescription("icon_txt", fakeTripleValue[randIndex], position, "spin_tale");
            }
            return null;
        }

    }
}
