/*
 * Holds a position and speed pair; the position can be reassigned later, while the speed is fixed
 * once the constructor sets it.
 */
namespace ReelEngine.EntityComponents
{
    public class BrakingCalculationInfo
    {
        public BrakingCalculationInfo(Pulse.Vector2D position, Pulse.Vector2D speed)
        {
            Position = position;
            Speed = speed;
        }

        public Pulse.Vector2D Position { get; set; }

        public Pulse.Vector2D Speed { get; private set; }
    }
}
