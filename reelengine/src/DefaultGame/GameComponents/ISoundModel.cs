/*
 * Returns a playable sound instance for a given sound name.
 */
using ReelEngine.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
	public interface ISoundModel
	{
		ISoundInstance GetSoundInstance(string soundName);
	}
}
