/*
 * Six plain data holders, each with a constructor that only copies its arguments into public
 * fields. No value is checked. The list arguments are stored as references, not copied, so any
 * later change a caller makes to a passed list also shows through these objects.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191
{
    public class Game191RandomWildInfo
    {
        public int ActivatorPosition;
        /// <summary>
        /// Holds the caller's list itself, so adding to or clearing that list later changes this
        /// object too.
        /// </summary>
        public List<int> WildPositions;
        public List<int> IconIds;

        public Game191RandomWildInfo(int activatorPosition, List<int> wildPositions, List<int> iconIds)
        {
            ActivatorPosition = activatorPosition;
            WildPositions = wildPositions;
            IconIds = iconIds;
        }
    }

    public class Game191RespinReduceInfo
    {
        public int ActivatorPosition;
        public int PrizeCount;

        public Game191RespinReduceInfo(int activatorPosition, int prizeCount)
        {
            ActivatorPosition = activatorPosition;
            PrizeCount = prizeCount;
        }
    }

    public class Game191PrizeCollectionInfo
    {
        public int ActivatorPosition;
        public List<int> PrizePositions;
        public List<double> PrizeWin;
        /// <summary>
        /// Nothing here checks that PrizePositions, PrizeWin and PrizeType have the same length;
        /// any pairing by index is up to whoever builds the object.
        /// </summary>
        public List<string> PrizeType;

        public Game191PrizeCollectionInfo(int activatorPosition, List<int> prizePositions, List<double> prizeWin, List<string> prizeType)
        {
            ActivatorPosition = activatorPosition;
            PrizePositions = prizePositions;
            PrizeWin = prizeWin;
            PrizeType = prizeType;
        }
    }

    public class Game191ExtraCreditsInfo
    {
        public int ActivatorPosition;
        public List<int> PrizePositions;
        /// <summary>
        /// Keeps positions and wins like the prize-collection holder, but without a per-prize type
        /// list.
        /// </summary>
        public List<double> PrizeWin;

        public Game191ExtraCreditsInfo(int activatorPosition, List<int> prizePositions, List<double> prizeWin)
        {
            ActivatorPosition = activatorPosition;
            PrizePositions = prizePositions;
            PrizeWin = prizeWin;
        }
    }

    public class Game191CombineInfo
    {
        public int ActivatorPosition;
        public List<int> PrizePositions;
        public List<double> PrizeWins;
        /// <summary>
        /// TotalWin is stored exactly as passed and is not computed from PrizeWins, so the two can
        /// disagree if the caller supplies inconsistent values.
        /// </summary>
        public double TotalWin;

        public Game191CombineInfo(int activatorPosition, List<int> prizePositions, List<double> prizeWins, double totalWin)
        {
            ActivatorPosition = activatorPosition;
            PrizePositions = prizePositions;
            PrizeWins = prizeWins;
            TotalWin = totalWin;
        }
    }

    public class Game191RetriggerInfo
    {
        /// <summary>
        /// The only holder here that takes several activator positions instead of one.
        /// </summary>
        public List<int> ActivatorPositions;
        public int Count;
        public string Name;
        
        public Game191RetriggerInfo(List<int> activatorPositions, int count, string name)
        {
            ActivatorPositions = activatorPositions;
            Count = count;
            Name = name;
        }
    }
}
