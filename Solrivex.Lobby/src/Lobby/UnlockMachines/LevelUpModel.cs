/*
 * Describes one level-up prize. The machine constructor sets the type to Game and stores the icon
 * node and scale (1 by default). The other constructor takes any prize type and a sum, and leaves
 * the machine and icon null and Scale at 0.
 */
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.UnlockMachines
{
    using Network.Api.Game.Dto;

    public class LevelUpModel
    {
        public enum PrizeType
        {
            DailyBonus,
            ProgressiveBonus,
            Gift,
            Coins,
            Game
        }
        public Node Icon { get; set; }
        public float Scale { get; set; }
        /// <summary>
        /// This constructor leaves Sum at 0.
        /// </summary>
        public LevelUpModel(Machine machine, Node icon, float scale = 1f)
        {
            MachineInfo = machine;
            Icon = icon;
            Scale = scale;
            ModelPrizeType = PrizeType.Game;
        }
        public LevelUpModel(PrizeType prizeType, double sum)
        {
            ModelPrizeType = prizeType;
            Sum = sum;
        }
        public double Sum { get; set; }
        /// <summary>
        /// The setter is private, so the prize type is fixed by the chosen constructor.
        /// </summary>
        public PrizeType ModelPrizeType { get; private set; }
        public Machine MachineInfo { get; set; }
    }
}
