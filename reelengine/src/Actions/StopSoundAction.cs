/*
 * Stops the given sound instance as a FuncIntervalAction with its flag true.
 */
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;

namespace ReelEngine.Actions
{
	public class StopSoundAction : FuncIntervalAction
	{
		public StopSoundAction(ISoundInstance sound)
			: base(() => sound.Stop(), true)
		{
		}
	}
}
