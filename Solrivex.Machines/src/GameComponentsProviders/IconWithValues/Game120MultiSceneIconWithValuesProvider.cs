/*
 * Gives symbol-value icons their text node contents and registers the systems that place and draw
 * them. CreateSystems registers a game-specific placement system and the shared render system,
 * each one step above the engine's matching update order. SetIconPrice first marks, in free spins
 * past their start, every cell holding symbol 12 or 13 with an empty "win_txt" description, then
 * overwrites cells named by Coins or ScatterAmount groups with their collect count.
 * GetFakeValueDescription makes random values for a few draw ids.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using ReelEngine;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    class Game120MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        SlotSession _slotSession;
        Random _rand = new Random();
        public Game120MultiSceneIconWithValuesProvider(Pulse.ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
        }



        /// <summary>
        /// Both systems receive this provider, so they can read the descriptions it stores.
        /// </summary>
        protected override void CreateSystems()
        {
            var placementSystem = new Game120MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider,
                  ReelEngine.EntityCacheHolder, this)
            {
                UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1
            };
            placementSystem.Register();

            var renderSystem = new MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this)
            {
                UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1
            };
            renderSystem.Register();
        }



        protected override void SetIconPrice()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;

            // With FreeSpinsInfo null the event test is null != "started", which is true, so the
            // marking still runs in free spins.
            if (response.IsFreeSpins && response.FreeSpinsInfo?.Event != "started")
            {


                for (int reelNum = 0; reelNum < ReelEngine.ReelConfig.ReelCount; reelNum++)
                {
                    for (int lineNum = 0; lineNum < ReelEngine.ReelConfig.LineCount; lineNum++)
                    {

                        // ViewReels is indexed reel first, then line.
                        if (response.ViewReels[reelNum][lineNum] == 13 || response.ViewReels[reelNum][lineNum] == 12)
                        {
                            int pos = (int)(lineNum * ReelEngine.ReelConfig.ReelCount + reelNum);
                            // A null value and empty state; a Coins or ScatterAmount group at the
                            // same cell replaces it below.
                            _valueDescriptions.Add(pos, new MultiSceneIconValueDescription("win_txt", null, pos, ""));


                        }
                    }
                }
            }


            // Without such groups, only the free-spin marks above are kept.
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "Coins" || g.Type == "ScatterAmount")) return;
            var scatterGroups = response.SpecialSymbolGroups.Where(g => g.Type == "Coins" || g.Type == "ScatterAmount");

            foreach (var scGroup in scatterGroups)
            {
                int pos = scGroup.Positions.FirstOrDefault() ?? 0;
                // The last group at a cell decides its value.
                if (_valueDescriptions.ContainsKey(pos))
                {
                    _valueDescriptions.Remove(pos);
                }
                // These types carry CollectCount rather than a jackpot win.
                _valueDescriptions.Add(pos, new MultiSceneIconValueDescription("win_txt", scGroup.CollectCount, pos, scGroup.SubType));
            }


        }


        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            double totalBet = _slotSession.TotalBet;
            var res = _gameStateMachine.CurrentResponse;
            // Ids 31 to 33 give 8 to 19; 12 and 13 give a multiple of 20 from 80 to 180; others
            // give null.
            switch (drawId)
            {
                case 31:
                    return new MultiSceneIconValueDescription("win_txt", _rand.Next(8, 20), position,"minor");

                case 32:
                    return new MultiSceneIconValueDescription("win_txt", _rand.Next(8, 20), position, "minor");

                case 33:
                    return new MultiSceneIconValueDescription("win_txt", _rand.Next(8, 20), position, "minor");

                case 12:
                    return new MultiSceneIconValueDescription("win_txt", _rand.Next(4, 10) * 20, position, "minor");

                case 13:
                    return new MultiSceneIconValueDescription("win_txt", _rand.Next(4, 10) * 20, position, "minor");
            }
            return null;
        }
    }
}
