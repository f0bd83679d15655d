/*
 * JSON integer size read from keys w and h.
 */
using Pulse.Json;

namespace Pulse.Resource.CommonJson;

public struct SizeDescription
{
	[JsonMember("w")]
	public int Width;

	[JsonMember("h")]
	public int Height;
}
