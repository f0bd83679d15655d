/*
 * Plain data holders for the game's features; each constructor only copies its arguments into
 * public fields, with no checks. List arguments are stored as given, not copied, so later changes
 * to the caller's list show through.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    /// <summary>
    /// A coin win paired with its position.
    /// </summary>
    public class Game187CoinsCollectionInfo
    {
        public int Position;
        public double Win;

        public Game187CoinsCollectionInfo(int position, double win)
        {
            Position = position;
            Win = win;
        }
    }

    /// <summary>
    /// An integer multiplier value paired with its position.
    /// </summary>
    public class Game187MultCollectionInfo
    {
        public int Position;
        public int Value;
        
        public Game187MultCollectionInfo(int position, int value)
        {
            Position = position;
            Value = value;
        }
    }

    /// <summary>
    /// Only a list of positions.
    /// </summary>
    public class Game187ProgressCollectionInfo
    {
        public List<int> Positions;
        
        public Game187ProgressCollectionInfo(List<int> positions)
        {
            Positions = positions;
        }
    }

    /// <summary>
    /// An activator position with its expanded positions, the symbol, the positions to animate and
    /// the total win.
    /// </summary>
    public class Game187ExpandInfo
    {
        public int ActivatorPosition;
        public List<int> Positions;
        public int SymbolId;
        public List<int> AnimationPositions;
        public double TotalWin;

        public Game187ExpandInfo(int activatorPosition, List<int> positions, int symbolId, List<int> animationPositions, double totalWin)
        {
            ActivatorPosition = activatorPosition;
            Positions = positions;
            SymbolId = symbolId;
            AnimationPositions = animationPositions;
            TotalWin = totalWin;
        }
    }

    /// <summary>
    /// Progress step and step count, the prize type, and the map number and step.
    /// </summary>
    public class Game187ProgressInfo
    {
        public int CurrentStep;
        public int StepsCount;
        public string PrizeType;
        public int MapNumber;
        public int MapStep;

        public Game187ProgressInfo(int currentStep, int stepsCount, string prizeType, int mapNumber, int mapStep)
        {
            CurrentStep = currentStep;
            StepsCount = stepsCount;
            PrizeType = prizeType;
            MapNumber = mapNumber;
            MapStep = mapStep;
        }
    }
    
    /// <summary>
    /// Current step and current map.
    /// </summary>
    public class Game187MapInfo
    {
        public int CurrentStep;
        public int CurrentMap;

        public Game187MapInfo(int currentStep, int currentMap)
        {
            CurrentStep = currentStep;
            CurrentMap = currentMap;
        }
    }
}
