/*
 * Starts a sound, from an ISoundInstance or any play delegate, as a FuncIntervalAction created
 * with its flag set to true.
 */
using System;

using Pulse.Actions.Interval;

using ReelEngine.GameComponents;

namespace ReelEngine.Actions
{
	public class PlaySoundAction : FuncIntervalAction
	{
		public PlaySoundAction(ISoundInstance sound)
			: base(() => sound.Play(), true)
		{
		}

		public PlaySoundAction(Action playAction)
			: base(playAction, true)
		{
		}
	}
}
