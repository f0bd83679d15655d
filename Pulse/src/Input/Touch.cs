/*
 * An immutable touch sample: a position and the time it was taken.
 */
namespace Pulse.Input
{
	public class Touch
	{
		public readonly Point Location;
		public readonly long Time;

		public Touch(Point position,
					 long time)
		{
			Time = time;
			Location = position;
		}
	}
}
