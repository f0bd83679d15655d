/*
 * Pairs an activator position with an integer multiplier as two public fields set by the
 * constructor, with no validation.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
    public class Game197MultiplierInfo
    {
        public int ActivatorPosition;
        public int Multiplier;

        public Game197MultiplierInfo(int activatorPosition, int multiplier)
        {
            ActivatorPosition = activatorPosition;
            Multiplier = multiplier;
        }
    }
}
