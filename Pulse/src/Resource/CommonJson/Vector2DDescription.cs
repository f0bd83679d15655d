/*
 * JSON float vector read from keys x and y.
 */
using Pulse.Json;

namespace Pulse.Resource.CommonJson;

public struct Vector2DDescription
{
	[JsonMember("x")]
	public float X;

	[JsonMember("y")]
	public float Y;
}
