/*
 * Builds the per-cell value descriptions for number-carrying icons on top of the base multi-scene
 * provider. SetIconPrice reads the SymbolPrice groups of the state machine's current response and
 * stores each under its first position with the group's jackpot win and sub-type, aimed at the
 * "icon_txt" text node. GetFakeValueDescription makes random values for a cell from its draw id:
 * bet draws scale a random multiplier by the session's total bet, and free draws use a bare random
 * number.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using ReelEngine;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    class Game113MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        SlotSession _slotSession;
        Random _rand = new Random();
        public Game113MultiSceneIconWithValuesProvider(Pulse.ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
        }



        protected override void SetIconPrice()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            // With no SymbolPrice group this method leaves _valueDescriptions unchanged.
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice")) return;

            var scatterGroups = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var scGroup in scatterGroups)
            {
                // A group with no positions, or a null first position, falls back to cell 0.
                int pos = scGroup.Positions.FirstOrDefault() ?? 0;
                int reel = ReelEngine.GetReelByPosition(pos);
                // In a Free4 round, reel 0 groups are skipped on every spin but the one whose
                // event is "started", so no new description is stored there.
                if (reel == 0 && response.IsFreeSpins && response.FreeSpinsInfo.Name == "Free4" && response.FreeSpinsInfo.Event != "started")
                {
                    continue;
                }
                // Removing first means the last group at a position decides its value.
                if (_valueDescriptions.ContainsKey(pos))
                {
                    _valueDescriptions.Remove(pos);
                }
                _valueDescriptions.Add(pos, new MultiSceneIconValueDescription("icon_txt", scGroup.TotalJackPotWin, pos, scGroup.SubType));
            }
        }

        


        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            double totalBet = _slotSession.TotalBet;
            // Draw ids 1 and 2 share the bet branch; 20 to 23 give a bare count, 2 to 5 for Free3
            // and 4 to 9 otherwise; any other id gives null.
            switch (drawId)
            {
                // bet
                case 1:
                case 2:
                    // Next(5) gives 0 to 4: 1 to 4 pick a jackpot sub-type and 0 gives "Bets", one
                    // chance in five each. The amount is 4 to 9 times the bet, e.g. 7 × 2.5 =
                    // 17.5.
                    int i = _rand.Next(5);
                    switch (i)
                    {
                        case 1:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "minor");

                        case 2:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "mini");

                        case 3:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "major");

                        case 4:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "grand");

                        default:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "Bets");
                    }


                case 20:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10), position, "Free1");

                case 21:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10), position, "Free2");

                case 22:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 6), position, "Free3");

                case 23:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10), position, "Free4");
            }
            return null;
        }
    }
}
