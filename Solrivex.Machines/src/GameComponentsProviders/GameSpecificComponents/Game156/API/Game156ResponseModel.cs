/*
 * Plain data holders for parts of a Game156 response. One holds a single random prize at one
 * position with its value and type. Another holds a wild-multiplier group that pairs positions
 * with values. The third holds upgrade info that ties an activator position and its prizes to
 * prize positions, final wins and win types. Each constructor only copies its arguments into
 * public fields.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.API
{
    public class Game156RandomPrizeGroup
    {
        public int Position;
        public double Value;
        public string Type;
    
        public Game156RandomPrizeGroup(int position, double value, string type)
        {
            Position = position;
            Value = value;
            Type = type;
        }
    }
    
    public class Game156WildMultiplierGroup
    {
        public List<int> Positions;
        public List<double> Values;
        public string Type;

        /// <summary>
        /// The constructor does not set Type, so it stays null unless assigned afterwards.
        /// </summary>
        public Game156WildMultiplierGroup(List<int> positions, List<double> values)
        {
            Positions = positions;
            Values = values;
        }
    }

    public class Game156UpgradeInfo
    {
        public List<double> FinalWins;
        public List<int> PrizePositions;
        public int ActivatorPosition;
        public List<double> ActivatorPrizes;
        public List<string> WinTypes;
        
        public Game156UpgradeInfo(List<double> finalWins, List<int> prizePositions, int activatorPosition, List<double> activatorPrizes, List<string> winTypes)
        {
            FinalWins = finalWins;
            PrizePositions = prizePositions;
            ActivatorPosition = activatorPosition;
            ActivatorPrizes = activatorPrizes;
            WinTypes = winTypes;
        }
    }
}
