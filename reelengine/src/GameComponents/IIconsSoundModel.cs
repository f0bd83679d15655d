/*
 * Gives an icon's sound instance, its sound nodes, and whether it has sound.
 */
using System.Collections.Generic;

using Pulse.Scene;

namespace ReelEngine.GameComponents
{
	public interface IIconsSoundModel
	{
		ISoundInstance GetIconSound(int iconIndex);
		List<Node> GetIconSoundNodes(int iconIndex);
		bool HasSound(int iconIndex);
	}
}
