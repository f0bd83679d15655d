/*
 * String constants named for free spins, free respins, shape groups and position sets, plus four
 * integer multipliers ranging from Grand (1000) down to Mini (10).
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    public class Game115Constants
    {
        public const string FreeSpinName = "free";
        public const string FreeRespinName = "freeRespin";
        public const string ShapeGroup = "ShapeGroup";
        public const string RespinPositions = "RespinPositions";
        public const string FrozenPositions = "FrozenPositions";
        public const string HoldedPositions = "HoldedPositions";
        
        public const int GrandMultiplier = 1000;
        public const int MajorMultiplier = 150;
        public const int MinorMultiplier = 50;
        public const int MiniMultiplier = 10;
    }
}
