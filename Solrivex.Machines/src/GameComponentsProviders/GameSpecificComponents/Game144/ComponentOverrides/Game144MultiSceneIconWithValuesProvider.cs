/*
 * Supplies the values shown on special reel icons, taking real ones from the current spin response
 * and random ones for decorative draws. SetIconPrice fills the inherited _valueDescriptions map in
 * a fixed order: prize groups, then wild multipliers, then coin groups. Each step removes an
 * existing key before adding, so a later step wins when keys collide. GetFakeValueDescription
 * works on its own: it builds a value for each draw id from the game's constant tables and the
 * session's total bet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ComponentOverrides
{
    internal class Game144MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private readonly SlotSession _slotSession;
        private readonly Random _rnd;

        public Game144MultiSceneIconWithValuesProvider (ServiceContainer container): base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            _rnd = new Random();
        }

        protected override void SetIconPrice()
        {
            var response = _gameStateMachine.CurrentResponse;

            ProcessPrizeIcons(response);
            ProcessMultiplierIcons(response);
            ProcessCoinsIcons(response);
        }

        /// <summary>
        /// Each "Coins" group adds one entry keyed by its first position, or 0 when it has none,
        /// valued at its CollectCount, or 0 when that is unset.
        /// </summary>
        private void ProcessCoinsIcons(ISpinResponse response)
        {
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "Coins"))
            {
                return;
            }

            var coinsSpecGroups = response.SpecialSymbolGroups.Where(g => g.Type == "Coins").ToList();

            foreach (var group in coinsSpecGroups)
            {
                int icon = group.Positions.FirstOrDefault().GetValueOrDefault();
                if (_valueDescriptions.ContainsKey(icon))
                {
                    _valueDescriptions.Remove(icon);
                }

                _valueDescriptions.Add(icon, new MultiSceneIconValueDescription("icon_txt", group.CollectCount.GetValueOrDefault(), icon));
            }
        }

        private void ProcessMultiplierIcons(ISpinResponse response)
        {
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "wildMultipliers"))
            {
                return;
            }

            // Only the first group of this type is read; any further ones are ignored.
            var groupWithPrizes = response.SpecialSymbolGroups.Where(g => g.Type == "wildMultipliers")?.FirstOrDefault();

            // Positions2d is read as two parallel rows: row 0 holds the keys and row 1 the
            // multiplier at the same index, defaulting to 1. For example, rows [4, 9] and [2, 5]
            // map key 4 to 2 and key 9 to 5. Any other row count leaves the map untouched.
            if(groupWithPrizes.Positions2d?.Count == 2)
            {
                for (int i = 0; i < groupWithPrizes.Positions2d[0].Count; i++)
                {
                    int icon = groupWithPrizes.Positions2d[0][i].GetValueOrDefault();
                    int multi = groupWithPrizes.Positions2d[1][i].GetValueOrDefault(1);
                    if (_valueDescriptions.ContainsKey(icon))
                    {
                        _valueDescriptions.Remove(icon);
                    }

                    _valueDescriptions.Add(icon, new MultiSceneIconValueDescription("icon_txt", multi, icon));
                }
            }
        }

        private void ProcessPrizeIcons(ISpinResponse response)
        {
            if(response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "Prize"))
            {
                return;
            }

            var prizeSpecGroups = response.SpecialSymbolGroups.Where(g => g.Type == "Prize").ToList();
            
            foreach (var group in prizeSpecGroups)
            {
                // Only the "Coins" subtype is handled, keyed by SymbolId and showing
                // TotalJackPotWin; prize groups of other subtypes add nothing.
                switch (group.SubType)
                {
                    case "Coins":
                        int icon = group.SymbolId.GetValueOrDefault();
                        if (_valueDescriptions.ContainsKey(icon))
                        {
                            _valueDescriptions.Remove(icon);
                        }

                        _valueDescriptions.Add(icon, new MultiSceneIconValueDescription("icon_txt", group.TotalJackPotWin, icon));
            
                        break;
                }
            }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            var currentBet = _slotSession.TotalBet;

            // Both tables are chosen by the current free spins name, which is null outside free
            // spins, so the constants decide which tables the base game gets.
            List<int> multipliers = Game144Constants.GetMultiplierForFS(_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name);
            List<double> prices = Game144Constants.GetCreditsValues(_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name);

            switch (drawId)
            {
                // Credit values scale with the bet: a table value of 2.5 at a TotalBet of 100
                // shows 250.
                case 20:
                    return new MultiSceneIconValueDescription("icon_txt", prices[_rnd.Next(0, prices.Count - 1)] * currentBet, position);

                // These two draw ids share the multiplier table and show the raw multiplier, not
                // scaled by the bet.
                case 2900:
                case 28:
                    return new MultiSceneIconValueDescription("icon_txt", multipliers[_rnd.Next(0, multipliers.Count - 1)], position);

                case 2:
                    return new MultiSceneIconValueDescription("icon_txt", Game144Constants.PossibleCoinsAmmount[_rnd.Next(0, Game144Constants.PossibleCoinsAmmount.Count() - 1)], position);
            }

            // Any other draw id keeps the inherited fake value.
            return base.GetFakeValueDescription(reel, line, drawId);
        }
    }
}
