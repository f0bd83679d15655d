/*
 * A mutable holder for a single dice count, kept in a public field.
 */
namespace Solrivex.FeaturePlugins.Dice.UI
{
    public class DiceCount
    {
        public int Dices;
    }
}
