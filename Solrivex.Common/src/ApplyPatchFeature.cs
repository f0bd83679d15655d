/*
 * Where a patch is applied: the lobby or a machine.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
	public enum ApplyPatchFeature
	{
		[Description("lobby")] Lobby,
		[Description("machine")] Machine
	}
}
