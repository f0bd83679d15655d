/*
 * JSON color with float channels under keys r, g, b and a.
 */
using Pulse.Json;

namespace Pulse.Resource.CommonJson;

public struct ColorFDescription
{
	[JsonMember("r")]
	public float R;

	[JsonMember("g")]
	public float G;

	[JsonMember("b")]
	public float B;

	[JsonMember("a")]
	public float A;
}
