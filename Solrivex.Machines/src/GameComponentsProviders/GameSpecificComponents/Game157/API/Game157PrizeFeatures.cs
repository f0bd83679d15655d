/*
 * An immutable description of a possible prize: its position, whether it is a multiplier or a
 * wheel prize, an optional multiplier value and an optional additional win, all fixed at
 * construction.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API
{
    public class Game157PrizeFeatures
    {
        public int Position { get; }
        public Game157PrizeType PrizeType { get; }
        public int? MultiplierValue { get; }
        public double? AdditionalWinValue { get; }

        public Game157PrizeFeatures(int position, Game157PrizeType prizeType, int? multiplierValue, double? additionalWinValue)
        {
            Position = position;
            PrizeType = prizeType;
            MultiplierValue = multiplierValue;
            AdditionalWinValue = additionalWinValue;
        }
    }
}
