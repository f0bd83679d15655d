/*
 * JSON color with byte channels, 0 to 255, under keys r, g, b and a.
 */
using Pulse.Json;

namespace Pulse.Resource.CommonJson;

public struct ColorDescription
{
	[JsonMember("r")]
	public byte R;

	[JsonMember("g")]
	public byte G;

	[JsonMember("b")]
	public byte B;

	[JsonMember("a")]
	public byte A;
}
