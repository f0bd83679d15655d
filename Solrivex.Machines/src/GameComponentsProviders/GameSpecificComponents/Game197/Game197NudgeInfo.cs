/*
 * Groups a nudge direction, distance and reel index as three public fields set by the constructor,
 * with no validation.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
    public class Game197NudgeInfo
    {
        public int Direction;
        public int Distance;
        public int Reel;

        public Game197NudgeInfo(int direction, int distance, int reel)
        {
            Direction = direction;
            Distance = distance;
            Reel = reel;
        }
    }
}
